/*
 * On touching Grama, turns off gravity, pins this object at a fixed height and sets its
 * BoxCollider to a 2-unit cube.
 */
using UnityEngine;

public class BoxAndroid : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
		
}
	void OnCollisionEnter(Collision Colisao){
		if(Colisao.transform.name == "Grama"){
			gameObject.rigidbody.useGravity = false;
			transform.position = new Vector3(transform.position.x,0.0232420f,transform.position.z);
			gameObject.GetComponent<BoxCollider>().size = new Vector3(2f,2f,2f);
		}
	}
}
