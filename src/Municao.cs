/*
 * Moves a projectile: Start turns it to the Euler angles in AAlvo, and Update then moves it
 * forward at a fixed 10 units per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Municao : MonoBehaviour 
{
	public float Direcao;
	public float andar;
	public Vector3 AAlvo;
	public float tempo =0.1f;

	void Start () 
	{
		print(AAlvo);
		Direcao = transform.forward.z;
		transform.eulerAngles = AAlvo;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position += transform.forward*10*Time.deltaTime;
	}
}
