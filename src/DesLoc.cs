/*
 * Destroys its own game object one second after Start: Start launches a coroutine that waits, then
 * calls Destroy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DesLoc : MonoBehaviour {
 
	private void Start () {
	StartCoroutine (Duracao ());
	}
	// Update is called once per frame
	void Update () {
	 
	}
	System.Collections.IEnumerator Duracao (){
		yield return new WaitForSeconds(1);
		Object.Destroy (gameObject);

	}
}
