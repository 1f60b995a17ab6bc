/*
 * Each frame, plays the EscorpiaoMove animation at double speed while the parent's Movimento has
 * Cacando set, and at normal speed when it is clear.
 */
using UnityEngine;

public class EscorpiaoVelo : MonoBehaviour {


	// Update is called once per frame
	void Update () {
	if (transform.parent.GetComponent<Movimento>().Cacando == true)
		{
			animation["EscorpiaoMove"].speed = 2;
		}
		
		if (transform.parent.GetComponent<Movimento>().Cacando == false)
		{
			animation["EscorpiaoMove"].speed = 1;
		}
	}
}
