/*
 * Builds one arm of a blast that grows toward negative x. In Start, each segment clones its own
 * object 1.5 units further along -x with Posicao one higher, until Posicao passes PosiLi, and
 * every segment removes itself after 0.5 s. Particle rate and cap follow FPS.FramePS, and segments
 * past x = -16 or touching a Parede are destroyed. At 0.3 s, a segment within 1 unit of
 * Controle.Hero raises the shared Controle.VeriExplo flag.
 */
using UnityEngine;
using System.Collections;

public class Exn : MonoBehaviour {
 public int Posicao;
    public int PosiLi;
	void Awake ()
   	{
   		// Particles scale with frame rate. At 60 fps the emission rate is 300 per second and the
   		// cap is 30.
   		particleSystem.emissionRate = FPS.FramePS * 10 / 2;
   		particleSystem.maxParticles = (int)FPS.FramePS / 2;
   	}
     void Start () 
    {
     // Destroy takes effect at the end of the frame, so the rest of Start still runs for an
     // out-of-range segment.
     if(transform.position.x <= -16)
   	{
   		particleSystem.enableEmission = false;
   		Destroy(gameObject);
   	}
   		
   		particleSystem.emissionRate = FPS.FramePS * 10 / 2;
   		particleSystem.maxParticles = (int)FPS.FramePS / 2;
   		
    	StartCoroutine(TimeFire());
    	StartCoroutine(ExplosaoA());
    	
     transform.eulerAngles = new Vector3(0, 90, 0);
     	
     	// The clone copies Posicao before the increment. With PosiLi 2 and a start at 0, clones
     	// get 1, 2 and 3, giving four segments at offsets 0, 1.5, 3 and 4.5.
     	if(Posicao <= PosiLi)
     	{
     		Vector3 GerarPos = new Vector3(transform.position.x - 1.5F, 0-0.05F, transform.position.z);
     		var Proximo = (GameObject) Instantiate(gameObject, GerarPos, Quaternion.identity);
     		Proximo.transform.eulerAngles = new Vector3(transform.position.x, 90, transform.position.z);
     		// The clone's component is enabled explicitly, because Unity runs Start only for
     		// enabled components.
     		Proximo.gameObject.GetComponent<Exn>().enabled = true;
     		Proximo.gameObject.GetComponent<Exn>().Posicao ++;
     		
     	}
     }
 void Update () 
   {
   if(transform.position.x <= -16)
   	{
   		particleSystem.enableEmission = false;
   		Destroy(gameObject);
   	}
   		
   		particleSystem.emissionRate = FPS.FramePS * 10 / 2;
   		particleSystem.maxParticles = (int)FPS.FramePS / 2;
   		
   }
    System.Collections.IEnumerator TimeFire (){
		yield return new WaitForSeconds(0.5F);
        	Destroy(gameObject);
	}
	  System.Collections.IEnumerator ExplosaoA ()
   {
	yield return new WaitForSeconds(0.3F);
			// This check runs once per segment, 0.3 s after Start, against the shared hero
			// position.
			if(Vector3.Distance(Controle.Hero,transform.position) < 1 && Controle.VeriExplo == false)
			{
			Controle.VeriExplo = true;
			}
	}
   void OnCollisionEnter(Collision Colisor)
   {
 	 if(Colisor.transform.name == "Parede")
 	 {
 	 // Turning the collider off stops further contacts before the deferred Destroy takes effect.
 	 GetComponent<BoxCollider>().enabled = false;
 	 Destroy(gameObject);
 	 }
 	 else
 	 {
 	 // ExplosaoEnemy, InsGelo and InstMons react to the ExplosaoA tag set here.
 	 transform.tag = "ExplosaoA";	
  	particleSystem.enableEmission = true;	
 	}
	 }
}
