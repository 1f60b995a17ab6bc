/*
 * Plays the AranhaAnimation clip at speed 2 while the parent's Movimento reports Cacando, and at 1
 * otherwise.
 */
using UnityEngine;

public class AnimationTest : MonoBehaviour {
	public Animation Test;
	void Start () {
	
	}

	void Update () {
		if(transform.parent.GetComponent<Movimento>().Cacando == true){
			animation["AranhaAnimation"].speed = 2.0f;
		}else{
			animation["AranhaAnimation"].speed = 1.0f;
		}
	}
}
