/*
 * Runs BesouroAnim at speed 4 while the parent's Movimento reports Cacando, and at 2 otherwise.
 */
using UnityEngine;

public class BesouroVanim : MonoBehaviour {


	void Update () {
		if(transform.parent.GetComponent<Movimento>().Cacando == true){
			animation["BesouroAnim"].speed = 4.0f;
		}else{
			animation["BesouroAnim"].speed = 2.0f;
		}
	}
}
