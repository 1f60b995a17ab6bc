/*
 * Plays the Peixe animation at double speed while the parent's Movimento has Cacando set.
 */
using UnityEngine;

public class PeixeVelo : MonoBehaviour 
{
	void Update () 
	{
	if(transform.parent.GetComponent<Movimento>().Cacando == true)
		{
			animation["Peixe"].speed = 2;
		}
		else
		{
		animation["Peixe"].speed = 1;
		}
	}
}
