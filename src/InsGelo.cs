/*
 * When an object tagged Man touches it, places a BlocoGelo at that object's x and z on the ground
 * plane and destroys itself. Any enter, stay or exit contact with an ExplosaoA-tagged object also
 * destroys it.
 */
using UnityEngine;

public class InsGelo : MonoBehaviour {
   public GameObject BlocoGelo;
	 
	void OnCollisionEnter(Collision Colisor)
	{
		if(Colisor.transform.tag == "Man")
		{
		Vector3 Nevoa = new Vector3(Colisor.transform.position.x, 0, Colisor.transform.position.z);
		Instantiate(BlocoGelo, Nevoa, Quaternion.identity);
		Destroy(gameObject);	
		}	
		if(Colisor.transform.tag == "ExplosaoA")
		{
		Destroy(gameObject);
		}	
	}
	/// <summary>
	/// Stay and exit also catch blast segments that received their ExplosaoA tag after first
	/// touching this object.
	/// </summary>
	void OnCollisionStay(Collision Colisor)
	{
		if(Colisor.transform.tag == "ExplosaoA")
		{
		
		Destroy(gameObject);
		}	
	}
	void OnCollisionExit(Collision Colisor)
	{
		if(Colisor.transform.tag == "ExplosaoA")
		{
		Destroy(gameObject);
		}		
	}
}
