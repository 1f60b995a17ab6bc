/*
 * Keeps whichever of Exp, Exn, Ezp and Ezn are on this object switched on, enabling each at Awake
 * and again every frame; any that are absent are skipped.
 */
using UnityEngine;

public class Active : MonoBehaviour {
	

	void Awake () {
		if(GetComponent<Exp> () != null){
		GetComponent<Exp>().enabled = true;
		}
		if(GetComponent<Exn> () != null){
			GetComponent<Exn>().enabled = true;
		}
		if(GetComponent<Ezp> () != null){
			GetComponent<Ezp>().enabled = true;
		}
		if(GetComponent<Ezn> () != null){
			GetComponent<Ezn>().enabled = true;
		}

	}

	/// <summary>
	/// Re-enabling every frame turns a component back on within one frame if something else
	/// disables it.
	/// </summary>
	void Update () {
		if(GetComponent<Exp> () != null){
			GetComponent<Exp>().enabled = true;
		}
		if(GetComponent<Exn> () != null){
			GetComponent<Exn>().enabled = true;
		}
		if(GetComponent<Ezp> () != null){
			GetComponent<Ezp>().enabled = true;
		}
		if(GetComponent<Ezn> () != null){
			GetComponent<Ezn>().enabled = true;
		}

	}
}
