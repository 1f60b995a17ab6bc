/*
 * Re-arms Verificador every 20 seconds. The next Rotacionador contact then plays this object's
 * audio and spawns the Normal prefab at the last recorded position. The spawn copies this object's
 * Movimento RX and RZ, clears Cacando and ObjBonus, and enables that component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OlhoProcriador : MonoBehaviour 
{
	public GameObject Normal;
	public bool Verificador;

	public Vector3 posicao;
	void Start () 
	{
		StartCoroutine(tempo());
	}
	
	void Update () 
	{
		posicao = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}

	IEnumerator tempo()
	{
		while(true)
		{
		// The loop sets the flag again even if it is still set, so each arming allows at most one
		// spawn.
		yield return new WaitForSeconds(20);
		Verificador = true;
		}
	}
	void OnCollisionEnter(Collision Colisao)
	{
		if(Colisao.transform.tag == "Rotacionador" && Verificador == true)
		{
			Verificador = false;
			audio.Play();
			GameObject Criador;
			Criador = (GameObject)(Instantiate(Normal,posicao,Quaternion.identity));
			Criador.gameObject.GetComponent<Movimento>().RX = gameObject.GetComponent<Movimento>().RX;
			Criador.gameObject.GetComponent<Movimento>().RZ = gameObject.GetComponent<Movimento>().RZ;
			Criador.gameObject.GetComponent<Movimento>().Cacando = false;
			Criador.gameObject.GetComponent<Movimento>().ObjBonus = null;
			Criador.gameObject.GetComponent<Movimento>().enabled = true;
		}
	}
}
