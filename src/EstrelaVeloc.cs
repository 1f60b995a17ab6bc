/*
 * Each frame, sets the Estrela animation to double speed while the parent's Movimento has Cacando
 * set, and to normal speed when it is clear.
 */
using UnityEngine;

public class EstrelaVeloc : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		if (transform.parent.GetComponent<Movimento>().Cacando == true)
		{
			animation["Estrela"].speed = 2;
		}
		
		if (transform.parent.GetComponent<Movimento>().Cacando == false)
		{
			animation["Estrela"].speed = 1;
		}
	}
}
