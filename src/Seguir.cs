/*
 * Every frame, sets this object's NavMeshAgent destination to SeguirHero's position, chasing it.
 */
using UnityEngine;

public class Seguir : MonoBehaviour {

	public Transform SeguirHero;
	public NavMeshAgent Seguidor;

	void Start () {
	
	Seguidor = gameObject.GetComponent<NavMeshAgent>();
					
	}
	
	void Update () {
		Seguidor.destination = SeguirHero.position;
	}
}
