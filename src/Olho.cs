/*
 * Moves the object to posicaoOlho once, when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Olho : MonoBehaviour {
	public Vector3 posicaoOlho;
	void Start () {
	transform.position = posicaoOlho;
	}

	void Update ()
	{

	}

}
