/*
 * Runs the in-game pause menu. Menu sets timeScale to 0 and shows three buttons, Voltar hides them
 * and resumes, and MenuPrincipal resumes before loading the Menu scene. Start sets the label
 * language from Idioma.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class BotaoMenu : MonoBehaviour {

	public GameObject BotaoCamera;
	public GameObject BotaoVoltar;
	public GameObject BotaoMenuPrincipal;
	private string CameraMovel;
	private string CameraParada;



	void Start () {


		// The first play only opens part of the menu after three seconds, and the flag is stored
		// so later plays skip this.
		if(PlayerPrefs.GetInt("PrimeiraJogada") == 0){
			StartCoroutine(CameraPosi());

			PlayerPrefs.SetInt("PrimeiraJogada",1);
		}
		if(PlayerPrefs.GetString("Idioma") == "Portugues"){
			CameraMovel = "Camera Movel";
			CameraParada = "Camera Parada";
			BotaoVoltar.GetComponentInChildren<Text>().text = "Voltar";
			BotaoMenuPrincipal.GetComponentInChildren<Text>().text = "Menu Principal";
			GetComponentInChildren<Text>().text = " Config";

		}else if(PlayerPrefs.GetString("Idioma") == "Ingles"){
			CameraMovel = "Move Camera";
			CameraParada = "Fixed Camera";
			BotaoVoltar.GetComponentInChildren<Text>().text = "Back";
			BotaoMenuPrincipal.GetComponentInChildren<Text>().text = "Main Menu";
			GetComponentInChildren<Text>().text = "Options";
		}
		// The label names the current mode: 0 shows CameraMovel and 1 shows CameraParada. Any
		// other stored value leaves the label unset.
		if(PlayerPrefs.GetInt("Camera") == 0){
			BotaoCamera.GetComponentInChildren<Text>().text = CameraMovel;
			}else if(PlayerPrefs.GetInt("Camera") == 1){
			BotaoCamera.GetComponentInChildren<Text>().text = CameraParada;
		}
		// All three buttons start hidden; only Menu or CameraPosi show them.
		BotaoCamera.SetActive(false);
		BotaoVoltar.SetActive(false);
		BotaoMenuPrincipal.SetActive(false);
	}
	void Update () {

	}
	public void Menu(){
		audio.Play();
		Time.timeScale = 0.0f;
		BotaoCamera.SetActive(true);
		BotaoVoltar.SetActive(true);
		BotaoMenuPrincipal.SetActive(true);
	}
	public void Cameras(){
		audio.Play();
		if(PlayerPrefs.GetInt("Camera") == 0){
			BotaoCamera.GetComponentInChildren<Text>().text = CameraParada;
			PlayerPrefs.SetInt("Camera",1);
		}else if(PlayerPrefs.GetInt("Camera") == 1){
			BotaoCamera.GetComponentInChildren<Text>().text = CameraMovel;
			PlayerPrefs.SetInt("Camera",0);
		}
	}
	public void Voltar(){
		audio.Play();
		BotaoCamera.SetActive(false);
		BotaoVoltar.SetActive(false);
		BotaoMenuPrincipal.SetActive(false);
		Time.timeScale = 1.0f;
	}
	public void MenuPrincipal(){
		audio.Play();
		// timeScale is global and persists across scene loads, so it is reset here or the next
		// scene would start frozen.
		Time.timeScale = 1.0f;
		Application.LoadLevel("Menu");
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so this counts only while the game runs. It then pauses and
	/// shows the camera and back buttons but not the main-menu one.
	/// </summary>
	IEnumerator CameraPosi(){
		yield return new WaitForSeconds(3.0f);
		Time.timeScale = 0.0f;
		BotaoCamera.SetActive(true);
		BotaoVoltar.SetActive(true);
	}
}
