/*
 * Builds one arm of a blast that grows toward positive x. Each segment's Start clones the object
 * 1.5 units further along +x with Posicao raised by one, while Posicao is at most PosiLi, and
 * every segment removes itself 0.5 s later. Particle output follows FPS.FramePS, and segments
 * reaching x = 16 or touching a Parede are destroyed. At 0.3 s, a segment within 1 unit of
 * Controle.Hero sets the shared Controle.VeriExplo flag.
 */
using UnityEngine;
using System.Collections;

public class Exp : MonoBehaviour {
      public int Posicao;
    public int PosiLi;
    public float PosiMan;
	void Awake ()
   	{
   		// At 30 fps this gives an emission rate of 150 per second and a cap of 15 particles.
   		particleSystem.emissionRate = FPS.FramePS * 10 / 2;
   		particleSystem.maxParticles = (int)FPS.FramePS / 2;
   	}
    void Start () 
    {
    	// Destroy is deferred to the end of the frame, so Start still schedules coroutines and may
    	// clone past the edge; that clone is removed by the same check.
    	if(transform.position.x >= 16)
   	{
   		particleSystem.enableEmission = false;
   		Destroy(gameObject);
   	}
   		
   		particleSystem.emissionRate = FPS.FramePS * 10 / 2;
   		particleSystem.maxParticles = (int)FPS.FramePS / 2;
   		
    	StartCoroutine(TimeFire());
    	StartCoroutine(ExplosaoA());
    	
     transform.eulerAngles = new Vector3(0, 270, 0);
     	
     	// Posicao is copied into the clone and then raised. ExplosaoEnemy sets PosiLi to 2, which
     	// gives segments at 0, 1.5, 3 and 4.5 units.
     	if(Posicao <= PosiLi)
     	{
     		Vector3 GerarPos = new Vector3(transform.position.x + 1.5F, 0-0.05F, transform.position.z);
     		var Proximo = (GameObject) Instantiate(gameObject, GerarPos, Quaternion.identity);
     		Proximo.transform.eulerAngles = new Vector3(transform.position.x, 270, transform.position.z);
     		// The component is enabled so that the clone's Start runs and the chain continues.
     		Proximo.gameObject.GetComponent<Exp>().enabled = true;
     		Proximo.gameObject.GetComponent<Exp>().Posicao ++;
     		
     	}
     }
 void Update () 
   {
   if(transform.position.x >= 16)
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
			// This is checked once, 0.3 s after Start, using the hero position shared through
			// Controle.
			if(Vector3.Distance(Controle.Hero,transform.position) < 1 && Controle.VeriExplo == false)
			{
			Controle.VeriExplo = true;
			}
	}
   void OnCollisionEnter(Collision Colisor)
   {
  if(Colisor.transform.name == "Parede")
 	 {
 	 // Disabling the collider prevents more contacts during the frame before removal.
 	 GetComponent<BoxCollider>().enabled = false;
 	 Destroy(gameObject);
 	 }
 	 else
 	 {
 	 // Non-wall contacts mark the segment as an active blast for scripts that test the ExplosaoA
 	 // tag.
 	 transform.tag = "ExplosaoA";	
  	particleSystem.enableEmission = true;	
 	}
   }
}
