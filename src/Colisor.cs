/*
 * Raises the static Detector flag, shared by all instances, on touching Parede; any instance's
 * Start clears it.
 */
using UnityEngine;

public class Colisor : MonoBehaviour {

	public static bool Detector;
	public Transform bot;
	void Start () {
		Detector = false;
	}

	void Update () {
	}
	void OnCollisionEnter (Collision deteccao) {
		if(deteccao.gameObject.name == "Parede"){
			Detector = true;
		}
	}
}
