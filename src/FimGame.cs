/*
 * Shows the end-of-game image in Portuguese or English, chosen by the Idioma preference, and loads
 * the Menu scene two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FimGame : MonoBehaviour {

	public Image TelaFinalGame;
	public Sprite Portugues;
	public Sprite Ingles;

	// Use this for initialization
	void Start () {
		
		// Any other Idioma value leaves the sprite the image already has.
		if(PlayerPrefs.GetString("Idioma") == "Portugues" )
		{
			TelaFinalGame.sprite = Portugues;
		}
		else if(PlayerPrefs.GetString("Idioma") == "Ingles" )
		{
			TelaFinalGame.sprite = Ingles;
		}

	StartCoroutine(LoadMenu());
	}
	 
	System.Collections.IEnumerator LoadMenu(){
	yield return new WaitForSeconds (2);
	Application.LoadLevel("Menu");
	}
}
