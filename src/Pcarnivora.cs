/*
 * Destroys the object on contact with anything tagged ExplosaoA, whether the contact starts,
 * continues or ends.
 */
using UnityEngine;

public class Pcarnivora : MonoBehaviour 
{

	void OnCollisionEnter(Collision Colisor)
	{
		if(Colisor.transform.tag == "ExplosaoA")
		{
			Destroy(gameObject);
		}
	}
	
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
