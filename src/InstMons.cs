/*
 * Hatches a monster. TempoQuebraOvo seconds after Start, it clones MonsterIns at this position,
 * names the clone NomeMob, resets three of its Movimento fields and destroys itself. An unset or
 * destroyed MonsterIns makes the egg remove itself on the next Update, and any contact with an
 * ExplosaoA-tagged object destroys it too.
 */
using UnityEngine;
using System.Collections;

public class InstMons : MonoBehaviour {
	public GameObject MonsterIns;
	 
	 public string NomeMob;
	 public float TempoQuebraOvo;
	void Start () {
		// With no source, nothing is scheduled, and Update removes the egg.
		if(MonsterIns != null){
			StartCoroutine (Monster ());
		}
	}

	void Update () {
		if (MonsterIns == null) {
			Destroy(gameObject);
		}
	}

	System.Collections.IEnumerator Monster(){
	yield return new WaitForSeconds(TempoQuebraOvo);

	// The clone copies MonsterIns's current state, so the resets below stop the new monster from
	// inheriting it. MonsterIns must carry Movimento.
	GameObject MonstroObj = (GameObject) Instantiate (MonsterIns, transform.position, Quaternion.identity);
	MonstroObj.transform.name = NomeMob;
	MonstroObj.gameObject.GetComponent<Movimento> ().VeriRan = false;
	MonstroObj.gameObject.GetComponent<Movimento> ().ObjBonus = null;
	MonstroObj.gameObject.GetComponent<Movimento> ().Cacando = false;
	Destroy(gameObject);

	}
	void OnCollisionEnter(Collision Colisao)
	{
	if(Colisao.transform.tag == "ExplosaoA")
	{
		Destroy(gameObject);
	}
	}
	void OnCollisionStay(Collision Colisao)
	{
	if(Colisao.transform.tag == "ExplosaoA")
	{
 
		Destroy(gameObject);
	}
	}
	void OnCollisionExit(Collision Colisao)
	{
	if(Colisao.transform.tag == "ExplosaoA")
	{
 
		Destroy(gameObject);
	}
	}
}
