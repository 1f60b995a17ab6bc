/*
 * Toggles the EfeitosSonoros and Musica PlayerPrefs flags from UI buttons, and each frame shows
 * the matching icon; a stored 1 means muted.
 */
using UnityEngine;
using UnityEngine.UI;
public class Audio : MonoBehaviour {
	public Image EfeitoSonoro;
	public Image SomOnOff;
	public Sprite Volume;
	public Sprite mute;
	public Sprite MusicaON;
	public Sprite MusicaOFF;
	
	void Start () {
		
	}
	
	void Update () {
		if(PlayerPrefs.GetInt("EfeitosSonoros") == 1){
			EfeitoSonoro.sprite = mute;
		}else{
			EfeitoSonoro.sprite = Volume;
		}
		if(PlayerPrefs.GetInt("Musica") == 1){
			SomOnOff.sprite = MusicaOFF;
		}else{
			SomOnOff.sprite = MusicaON;
		}
	}
	public void EfeitosSonoros(){



		// Stored values other than 0 or 1 are left unchanged, so this toggle only flips between
		// those two.
		if(PlayerPrefs.GetInt("EfeitosSonoros") == 1){
			PlayerPrefs.SetInt("EfeitosSonoros",0);
		}else if(PlayerPrefs.GetInt("EfeitosSonoros") == 0){
			PlayerPrefs.SetInt("EfeitosSonoros",1);
		}


	}
	public void Musica(){
		if(PlayerPrefs.GetInt("Musica") == 1){
			PlayerPrefs.SetInt("Musica",0);
		}else if(PlayerPrefs.GetInt("Musica") == 0){
			PlayerPrefs.SetInt("Musica",1);
		}
	}
}
