/*
 * Moves a projectile forward along the heading copied from PosiHerdada at Velocidade units per
 * second. It is removed when it leaves the square from -16 to 16 on x and z, after three seconds,
 * or when it hits a wall.
 */
using UnityEngine;
using System.Collections;

public class ArramesoShuri : MonoBehaviour {
	public Vector3 PosiHerdada;
	public float Velocidade;

	void Start () {
		transform.eulerAngles = PosiHerdada;
		StartCoroutine(Destuir());
	}
	
	void Update () {
		if(transform.position.x > 16f || transform.position.x < -16f || transform.position.z > 16f || transform.position.z < -16f){
			Destroy(gameObject);
		}
		transform.position += transform.forward * Velocidade * Time.deltaTime;
	}
	IEnumerator Destuir(){
		yield return new WaitForSeconds(3.0f);
		Destroy(gameObject);
	}
	void OnCollisionEnter(Collision Colisor){
		if(Colisor.transform.tag == "ParedeD" || Colisor.transform.name == "Parede"){
			Destroy(gameObject);
		}
	}
}
