/*
 * Shows the credits screen with a congratulation sprite chosen by the Idioma pref, then loads the
 * Menu scene after five seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Creditos : MonoBehaviour {
	public Image Parabenizacao;
	public Sprite Portugues;
	public Sprite Ingles;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetString("Idioma")=="Portugues")
		{
			Parabenizacao.sprite = Portugues;
		}
		else if(PlayerPrefs.GetString("Idioma")=="Ingles")
		{
			Parabenizacao.sprite = Ingles;
		}
		// Runs for every language, even when no sprite was matched.
		StartCoroutine(PartiuMenu());
	}
	
	IEnumerator PartiuMenu () {
		yield return new WaitForSeconds(5.0f);
		Application.LoadLevel("Menu");
	}
}
