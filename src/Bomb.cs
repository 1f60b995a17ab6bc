/*
 * Explodes three seconds after Start. It clears VeriPlan on Man, spawns the sound prefab
 * Direcoes[4], then one blast in each of four directions, and finally destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Bomb : MonoBehaviour {

	public GameObject Man;
	public GameObject[] Direcoes;
	public float X;
	public float Z;
	public int TorN;
	public bool TNT;
	public bool Team1;
	
	void Start () {
		// TNT doubles the reach passed to every blast as PosiLi: 4 instead of 2.
		if(TNT == true){
			TorN = 4;
		}else{
			TorN = 2;
		}

		StartCoroutine(Polvora());
	}
	
	void Update () {
	
	}
	IEnumerator Polvora(){
		yield return new WaitForSeconds(3.0f);
		// Team1 selects which component on Man holds VeriPlan: Controle when true, MovimentoMan
		// otherwise. When Man is gone, this step is skipped.
		if(Team1 == true && Man != null){
			Man.gameObject.GetComponent<Controle>().VeriPlan = false;
		}
		else if(Man != null){
			Man.gameObject.GetComponent<MovimentoMan>().VeriPlan = false;
		}
		GameObject SoundExplo = (GameObject)Instantiate(Direcoes[4],transform.position,Quaternion.identity);
		SoundExplo.gameObject.GetComponent<ExplosaoMina>().TNTv = TNT;

		// Direcoes[0] to [3] must carry Exp, Exn, Ezp and Ezn respectively; they are turned to yaw
		// 270, 90, 0 and 180.
		GameObject XP = (GameObject)Instantiate(Direcoes[0],transform.position,Quaternion.identity);
		XP.transform.eulerAngles = new Vector3(transform.rotation.x,270.0f,transform.rotation.z);
		XP.gameObject.GetComponent<Exp>().PosiLi = TorN;
		GameObject XN = (GameObject)Instantiate(Direcoes[1],transform.position,Quaternion.identity);
		XN.transform.eulerAngles = new Vector3(transform.rotation.x,90.0f,transform.rotation.z);
		XN.gameObject.GetComponent<Exn>().PosiLi = TorN;
		GameObject ZP = (GameObject)Instantiate(Direcoes[2],transform.position,Quaternion.identity);
		ZP.transform.eulerAngles = new Vector3(transform.rotation.x,0.0f,transform.rotation.z);
		ZP.gameObject.GetComponent<Ezp>().PosiLi = TorN;
		GameObject ZN = (GameObject)Instantiate(Direcoes[3],transform.position,Quaternion.identity);
		ZN.transform.eulerAngles = new Vector3(transform.rotation.x,180.0f,transform.rotation.z);
		ZN.gameObject.GetComponent<Ezn>().PosiLi = TorN;


		Destroy(gameObject);
	}
}
