/*
 * On any collision, destroys the other object if it is tagged Detector or Explosao.
 */
using UnityEngine;

public class Destruidor : MonoBehaviour {

	void OnCollisionEnter(Collision destroicao) {

	if(destroicao.gameObject.tag == "Detector" || destroicao.transform.tag == "Explosao"){
	Destroy(destroicao.gameObject);
			}
		}
	}
