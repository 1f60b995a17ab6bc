/*
 * Flashes Imagem green when Statiscas.NumeroInimigos is above the stored VeriE and red when it is
 * below. After one second it restores white and records the new count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class ColorCorrect : MonoBehaviour {

	public int VeriE;
	public Image Imagem;

	void Start () {
	
	}

	void Update () {
		if(VeriE < Statiscas.NumeroInimigos){
			Imagem.color = Color.green;
			StartCoroutine(Corretor());
		}else if(VeriE > Statiscas.NumeroInimigos){
			Imagem.color = Color.red;
			StartCoroutine(Corretor());
		}
		}
	IEnumerator Corretor(){

		yield return new WaitForSeconds(1.0f);
		Imagem.color = Color.white;

		VeriE = Statiscas.NumeroInimigos;
	}
}
