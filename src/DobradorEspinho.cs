using UnityEngine;

public class DobradorEspinho : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision Colisao){
	// The doubling happens only while andar is below 12, so repeated hits keep doubling until that
	// check fails.
	if(Colisao.transform.tag == "Espinho" && gameObject.GetComponent<Movimento>().andar < 12){
	gameObject.GetComponent<Movimento>().andarIni *= 2;
	gameObject.GetComponent<Movimento>().Correr *= 2;
			}
		}
}
