/*
 * Moves a star along its fixed yaw RotacaoErd at andar units per second and destroys it outside
 * the square from -16 to 16 on x and z. Walls named Parede, walls tagged ParedeD and other stars
 * named LancEstrelha(Clone) turn it around, and Rotac blocks repeat turns until Aguarde clears it.
 * VeriD records whether the last wall was a ParedeD. VeriLive marks the star to die at its next
 * ParedeD hit.
 */
using UnityEngine;
using System.Collections;

public class EstrelaBlue : MonoBehaviour {
   public float andar;
   public float RotacaoErd;
   public bool Rotac = false;
   public GameObject Star;
   public bool VeriLive;
   public bool VeriD;

   void Start () 
   {
   	// FramePS is the smoothed rate kept by FPS. It is 0 until FPS has updated, so a star started
   	// before then is removed as well.
   	if(FPS.FramePS < 25)
	{
   		Destroy(gameObject);
   	}

   	transform.eulerAngles = new Vector3(transform.rotation.x, RotacaoErd, transform.rotation.z);
   	Rotac = false;	
   }
 
   void Update () 
   {
   transform.position += transform.forward * andar * Time.deltaTime;

	transform.eulerAngles = new Vector3(transform.rotation.x, RotacaoErd, transform.rotation.z);

	if(transform.position.x >= 16 || transform.position.x <= -16 || transform.position.z >= 16 || transform.position.z <= -16)
	{
	Destroy(gameObject);
	}
   }
   void OnCollisionEnter(Collision Blue)
   {
   // VeriD is set before the checks below, so a star that just touched a ParedeD ignores contact
   // with another star.
   if(Blue.transform.tag == "ParedeD"){
   VeriD = true;
   		}
	  else if(Blue.transform.name == "Parede"){
	  VeriD = false;
	}
   // A ParedeD hit destroys the star only after an earlier turn has set VeriLive.
   if(Blue.transform.tag == "ParedeD" && VeriLive)
   {
  	Destroy(gameObject);
   }
   else if((Blue.transform.name == "Parede" && Rotac == false) || (Blue.transform.tag == "ParedeD" && Rotac == false) || (Blue.transform.name == "LancEstrelha(Clone)" && Rotac == false && VeriD == false)){
   Rotac = true;
   	if(RotacaoErd == 0)
   	{
   	RotacaoErd = 180;
  	}
   	else if(RotacaoErd == 180)
   	{
   	RotacaoErd = 0;
   	}
   	else if(RotacaoErd == 90)
   	{
   	RotacaoErd = 270;
   	}
   	else if(RotacaoErd == 270)
   	{
  	 RotacaoErd = 90;
   	}
   	// With Star set and more than 25 fps, the star flashes red and can turn again after 0.1 s.
   	// Otherwise Rotac stays true, so the star makes no further turns and is removed at its next
   	// ParedeD hit.
   	if(Star != null && FPS.FramePS > 25)
   	{
  		 GetComponent<Renderer>().material.color = Color.red;
   		StartCoroutine(Aguarde());
   	}
   	else{
   		VeriLive = true;
   	}

   	}
	}
	/// <summary>
	/// Ends the 0.1 s turn lock and restores the blue colour.
	/// </summary>
	System.Collections.IEnumerator Aguarde ()
   	{
  		yield return new WaitForSeconds(0.1F);
		Rotac = false;
		GetComponent<Renderer>().material.color = Color.blue;
	}
}
