/*
 * Doubles the BolotaAnima playback speed while the parent's Movimento reports Cacando.
 */
using UnityEngine;

public class BolotaAnim : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		if(transform.parent.GetComponent<Movimento>().Cacando == true){
			animation["BolotaAnima"].speed = 2.0f;
		}else{
			animation["BolotaAnima"].speed = 1.0f;
		}
	}
}
