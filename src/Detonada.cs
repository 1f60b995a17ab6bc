using UnityEngine;

/// <summary>
/// Holds no behaviour; only its presence on an object is visible here.
/// </summary>
public class Detonada : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
