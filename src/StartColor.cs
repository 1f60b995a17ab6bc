/*
 * At start, gives objects named "Escorpião3D" or "Aranha3D" a random color on their first
 * material; other objects are left unchanged.
 */
using UnityEngine;

public class StartColor : MonoBehaviour {

	int Aleatori;
	
	void Start () {
	
	// Range(1,100) yields 1 to 99, so the first band holds 9 values and each other band holds 10;
	// for example, 47 falls in 40–49 and picks gray.
	Aleatori = UnityEngine.Random.Range(1,100);
	
	if (transform.gameObject.name == "Escorpião3D" || transform.gameObject.name == "Aranha3D") {
	
	    if (Aleatori >= 0 && Aleatori < 10) {
	
	       // Renderer.materials hands back per-object material instances, so the tint affects only
	       // this object.
	       renderer.materials[0].color = Color.black;
	    
	    } else if (Aleatori >= 10 && Aleatori < 20) {
	
	       renderer.materials[0].color = Color.blue;
	    
	    } else if (Aleatori >= 20 && Aleatori < 30) {
	
	       renderer.materials[0].color = Color.clear;
	    
	    } else if (Aleatori >= 30 && Aleatori < 40) {
	
	       renderer.materials[0].color = Color.cyan;
	    
	    } else if (Aleatori >= 40 && Aleatori < 50) {
	
	       renderer.materials[0].color = Color.gray;
	    
	    } else if (Aleatori >= 50 && Aleatori < 60) {
	
	       renderer.materials[0].color = Color.green;
	    
	    } else if (Aleatori >= 60 && Aleatori < 70) {
	
	       renderer.materials[0].color = Color.grey;
	    
	    } else if (Aleatori >= 70 && Aleatori < 80) {
	
	       renderer.materials[0].color = Color.magenta;
	    
	    } else if (Aleatori >= 80 && Aleatori < 90) {
	
	     renderer.materials[0].color = Color.white;
	    
	    } else if (Aleatori >= 90 && Aleatori < 100) {
	
	       renderer.materials[0].color = Color.yellow;
	    
	    }
	
	}
	
	}
	
	void Update () {
	
	}
}
