/*
 * Publishes this object's transform in the static HeroDados, and sets the static Veri to 1 or 2
 * when it touches a Detector or Detector2, which it then destroys.
 */
using UnityEngine;

public class Passos : MonoBehaviour 
{
	public static Transform HeroDados;
	
	void Start () 
	{
		HeroDados = gameObject.transform;
	}
	 public static int Veri=0;
	void Update () 
	{
		
	}
	void OnCollisionEnter(Collision colisao)
	{
		if(colisao.gameObject.tag == "Detector")
		{
			Veri = 1;
			Destroy(colisao.gameObject);
		}
		if(colisao.gameObject.tag == "Detector2")
		{
			Veri = 2;
			Destroy(colisao.gameObject);
		}
	}
}
