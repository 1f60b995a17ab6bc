/*
 * Plays this object's sound and destroys any object tagged ParedeD that it collides with.
 */
using UnityEngine;

public class BesouroDes : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnCollisionEnter (Collision Colisao) {
		if(Colisao.transform.tag == "ParedeD"){
			audio.Play();
			Destroy(Colisao.gameObject);
		}
	}
}
