/*
 * Lets a monster lay eggs. TempoOvo seconds after Start, VeriOvo is set, and the next contact with
 * a Rotacionador-tagged object drops an Ovo at that object's x and z, at this object's height. The
 * egg's InstMons receives this object as the monster to clone and its Movimento Nome as the name.
 * Touching another object whose Movimento has the same Nome starts a new timer.
 */
using UnityEngine;
using System.Collections;

public class InstOvo : MonoBehaviour {
	public GameObject Ovo;
	public bool VeriOvo;
	private Vector3 Colisor;
	public float TempoOvo;
	// Use this for initialization
	void Start () {
	StartCoroutine (InstanciadorOvo ());
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
	 System.Collections.IEnumerator InstanciadorOvo(){
	yield return new WaitForSeconds(TempoOvo);
	VeriOvo = true;
	}
	 
 void OnCollisionEnter(Collision Colisao){

  // VeriOvo is cleared at once, so each elapsed timer yields at most one egg.
  if(VeriOvo == true && Colisao.transform.tag == "Rotacionador")
  {
  Colisor = new Vector3(Colisao.transform.position.x, transform.position.y, Colisao.transform.position.z);
  VeriOvo = false;
  	GameObject OvoItem = (GameObject) Instantiate(Ovo, Colisor, Quaternion.identity);
  	// The egg hatches a copy of this object, which also carries InstOvo and so starts its own
  	// TempoOvo timer.
  	OvoItem.gameObject.GetComponent<InstMons>().MonsterIns = gameObject;
  	OvoItem.gameObject.GetComponent<InstMons>().NomeMob = gameObject.GetComponent<Movimento>().Nome;

  }
  	// Each matching contact starts another coroutine, so several timers can run at once. This
  	// object must have a Movimento.
  	if(Colisao.gameObject.GetComponent<Movimento>() != null && gameObject.GetComponent<Movimento>().Nome == Colisao.gameObject.GetComponent<Movimento>().Nome){
  	StartCoroutine (InstanciadorOvo ());
  	}
   }
}
