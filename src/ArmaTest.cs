using UnityEngine;

public class ArmaTest : MonoBehaviour {

	public float Direcao;
	public float aumento;
	public GameObject Municao;
	public float tempo = 0.1f;
	float Espera;

	// Use this for initialization
	void Start () {

		Direcao = transform.position.z;
	
	}
	
	// Update is called once per frame
	void Update () {

		// One shot every tempo seconds.
		Espera += Time.deltaTime;
		if(Espera < tempo)
			return;
		Espera -= tempo;
		float zP = transform.position.z + transform.forward.z + aumento ;
		Vector3 Ponto = new Vector3 (transform.position.x,transform.position.y,zP);

		GameObject Municoes =  (GameObject)Instantiate(Municao,Ponto,Quaternion.identity);
		Municoes.gameObject.GetComponent<Municao>().AAlvo = transform.eulerAngles;
	}
}
