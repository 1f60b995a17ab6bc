/*
 * Once Tempo seconds have passed, the next Rotacionador contact clones this object at the node's x
 * and z and disarms the flag. Each instance therefore clones at most once, and each copy runs its
 * own timer from its own Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PeixeEvol : MonoBehaviour {
	public float Tempo;
	public bool Clonador;
	public string Nome;
	public float Rotacao;
	void Start () 
	{
		Nome = transform.name;
		Clonador = false;
		StartCoroutine(Clone());
	}

	void Update ()
	{

	}
	
	IEnumerator Clone()
	{
		yield return new WaitForSeconds(Tempo);
		Clonador = true;
	}


	void OnCollisionEnter(Collision Colisor)
	{
		if(Colisor.transform.tag == "Rotacionador" && Clonador == true)
		{
			audio.Play();
			Vector3 Posi = new Vector3(Colisor.transform.position.x,transform.position.y,Colisor.transform.position.z);
			GameObject Criador;
			// The copy gets andar +1 and PontosMob +100. It is renamed to Nome because Instantiate
			// adds "(Clone)" to the name.
			Criador = (GameObject)(Instantiate(gameObject,Posi,Quaternion.identity));
			Criador.GetComponent<Movimento>().andar+=1;
			Criador.transform.name = Nome;
			Criador.gameObject.GetComponent<Movimento>().VeriRan = false;
			Criador.gameObject.GetComponent<Movimento>().PontosMob+=100;
			Criador.gameObject.GetComponent<Movimento>().Cacando = false;
			Criador.gameObject.GetComponent<Movimento>().ObjBonus = null;
			Clonador = false;
		}
	}
}
