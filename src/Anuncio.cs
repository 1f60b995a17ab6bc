/*
 * Shows a plain ad on every third scene start while lives remain. Update keeps retrying
 * initialization, and the Iniciar coroutine polls every half second until an ad is ready before it
 * checks the counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class Anuncio : MonoBehaviour {

	void Start () {
		StartCoroutine(Iniciar());
	}

	void Update () {
		if(Advertisement.isSupported == true && !Advertisement.isInitialized){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);	
	}
}

	IEnumerator Iniciar(){
		while (Advertisement.isInitialized == false || Advertisement.IsReady() == false){
			yield return new WaitForSeconds(0.5f);
		}

		// Counter trace: 0 and 1 just increment; at 2 an ad plays and the counter resets to 0.
		// With no Vida left it stays at 2 and no ad plays.
		if(PlayerPrefs.GetInt("AnuncioRound") == 2 && PlayerPrefs.GetInt("Vida") > 0){
			PlayerPrefs.SetInt("AnuncioRound",0);
			PlayerPrefs.SetInt("AnuncioNormal",(PlayerPrefs.GetInt("AnuncioNormal") +1));
			Advertisement.Show();
		}else if (PlayerPrefs.GetInt("AnuncioRound") < 2){
			PlayerPrefs.SetInt("AnuncioRound",(PlayerPrefs.GetInt("AnuncioRound") + 1));
		}
	}
}
