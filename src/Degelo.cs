/*
 * Destroys its own game object ten seconds after Start, using a coroutine that waits and then
 * calls Destroy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Degelo : MonoBehaviour {
	// Use this for initialization
	void Start (){
	StartCoroutine (Degel ());
	}
	System.Collections.IEnumerator Degel () {
		yield return new WaitForSeconds(10);
		Object.Destroy(gameObject);
	}
}
