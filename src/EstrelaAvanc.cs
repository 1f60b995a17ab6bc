/*
 * Moves the object along its fixed yaw RotacaoErd at andar units per second and destroys it once
 * it leaves the square from -16 to 16 on x and z. Hitting an object named Parede or tagged
 * ParedeRedu reverses its heading and raises its speed. Rotac then blocks further turns until the
 * Aguarde coroutine clears it one second later.
 */
using UnityEngine;
using System.Collections;

public class EstrelaAvanc : MonoBehaviour {
	public float andar;
   	public float RotacaoErd;
   	public bool Rotac = false;
	void Start () 
	{
	transform.eulerAngles = new Vector3(transform.rotation.x, RotacaoErd, transform.rotation.z);
   	Rotac = false;
	}
 	void Update () 
	{
   	transform.position += transform.forward * andar * Time.deltaTime;
	// Yaw is rewritten every frame so that physics contacts cannot steer the object off
	// RotacaoErd.
	transform.eulerAngles = new Vector3(transform.rotation.x, RotacaoErd, transform.rotation.z);
	if(transform.position.x >= 16 || transform.position.x <= -16 || transform.position.z >= 16 || transform.position.z <= -16)
	{
	Destroy(gameObject);
	}
	}
   	void OnCollisionEnter(Collision Blue)
   	{
	
   	if((Blue.transform.name == "Parede" && Rotac == false) || (Blue.transform.tag == "ParedeRedu" && Rotac == false))
   	{
   	Rotac = true;
   	// Speed grows by one per accepted bounce; for example, 3 becomes 4 on the first wall hit and 5
   	// on the next.
   	andar ++;
   	// Only the four axis headings are mapped. Any other RotacaoErd keeps its value, so the object
   	// speeds up but does not turn.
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
	StartCoroutine(Aguarde());
   	}
	}
	System.Collections.IEnumerator Aguarde ()
   	{
			yield return new WaitForSeconds(1);
			Rotac = false;
	}
}
