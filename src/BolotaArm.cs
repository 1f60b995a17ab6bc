/*
 * For as long as this object exists, spawns a copy of PCarnivora every TimeP seconds at this
 * object's x and z, keeping the prefab's own height.
 */
using UnityEngine;
using System.Collections;

public class BolotaArm : MonoBehaviour {

	public GameObject PCarnivora;
	public float TimeP;
	void Start () {
		StartCoroutine(Plantador());
	}
	IEnumerator Plantador(){
	while(true){
			yield return new WaitForSeconds(TimeP);
			Vector3 Posi = new Vector3(transform.position.x,PCarnivora.transform.position.y,transform.position.z);
			Instantiate(PCarnivora,Posi,Quaternion.identity);
		}
	}
}
