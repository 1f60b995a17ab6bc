/*
 * Stores the x component of the starting rotation. A coroutine started in Start keeps the object's
 * name as Hero for as long as it runs.
 */
using UnityEngine;
using System.Collections;


public class Hero : MonoBehaviour {
 
   public float RotateX;

   void Start () {
   RotateX = transform.rotation.x;
   StartCoroutine(VerficadorDeNome());
 
   }
 
   void Update () {
  
   }
   void OnCollisionEnter(Collision Colisao )
   {
  	if(Colisao.transform.tag == "Detector"){
  
  		}
 	else if(Colisao.transform.tag == "Teia"){
 
  	}
   }
   /// <summary>
   /// Resets the object's name to Hero every 0.1 s; Start launches it.
   /// </summary>
   System.Collections.IEnumerator VerficadorDeNome ()
  	{
  	// The loop has no exit; Unity stops the coroutine when the object is destroyed or deactivated.
  	while(true)
  	{
  		yield return new WaitForSeconds(0.1F);
  		if(gameObject.transform.name != "Hero")
  		{
  		gameObject.transform.name = "Hero";
  		}
  	}	
  	}
}
