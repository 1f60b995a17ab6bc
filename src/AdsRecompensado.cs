/*
 * Offers a rewarded video only while the stored Vida count is zero and ads are supported;
 * otherwise the object destroys itself at Start. A coroutine lowers ContadorBonus once a second in
 * the label, Update shows the button once an ad is ready and removes the object when the count
 * reaches zero, and a finished video adds one to Vida and to AnuncioRecompensado.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class AdsRecompensado : MonoBehaviour {

	private string Idioma;
	public int  ContadorBonus = 10;

	void Start () {

		if(PlayerPrefs.GetInt("Vida") == 0 && Advertisement.isSupported){
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		}else{
			Destroy(gameObject);
		}

		// For any other language value Idioma stays null, so the label shows only the count, for
		// example "(10)".
		if(PlayerPrefs.GetString("Idioma") == "Portugues"){
			Idioma = "Pressione aqui e ganhe vida assintindo a um video";
		}else if(PlayerPrefs.GetString("Idioma") == "Ingles"){
			Idioma = "Press here and get life by watching a video";
		}

		StartCoroutine(EndBonus());
  	}

	void Update () {
		if(Advertisement.isInitialized == true && Advertisement.IsReady() == true && PlayerPrefs.GetInt("Vida") == 0){
			GetComponent<Button>().enabled = true;
			GetComponent<Image>().enabled = true;
			GetComponentInChildren<Text>().enabled = true;
			GetComponentInChildren<Text>().text = Idioma+"("+ContadorBonus.ToString()+")";
	}
		if(ContadorBonus == 0){
			Destroy(gameObject);
		}
		}

	IEnumerator EndBonus(){

		while(true){
			yield return new WaitForSeconds (1.0f);
			ContadorBonus--;
			GetComponentInChildren<Text>().text = Idioma+"("+ContadorBonus.ToString()+")";
		}
	}

	public void OnShow(){
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;

		Advertisement.Show("rewardedVideo",options);
	}
	void HandleShowResult(ShowResult result){
		// Failed and Finished both remove the offer; any other result, such as a skip, leaves it
		// on screen.
		switch(result){
		case ShowResult.Failed:
			Destroy(gameObject);
			break;
		case ShowResult.Finished:
			PlayerPrefs.SetInt("Vida",(PlayerPrefs.GetInt("Vida") + 1));
			PlayerPrefs.SetInt("AnuncioRecompensado",(PlayerPrefs.GetInt("AnuncioRecompensado") + 1));
			Destroy(gameObject);
			break;
		}
	}

}
