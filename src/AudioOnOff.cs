/*
 * Mutes this object's AudioSource from PlayerPrefs. An object named SomDeFundo follows the Musica
 * flag and any other follows EfeitosSonoros; 0 means audible and any other value means muted.
 */
using UnityEngine;

public class AudioOnOff : MonoBehaviour {
	
	void Awake () {
		
		if(transform.name != "SomDeFundo"){
			if(PlayerPrefs.GetInt("EfeitosSonoros") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}else if(transform.name == "SomDeFundo"){
			
			if(PlayerPrefs.GetInt("Musica") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}
	}
	
	void Start () {
		if(transform.name != "SomDeFundo"){
			if(PlayerPrefs.GetInt("EfeitosSonoros") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}else if(transform.name == "SomDeFundo"){
			
			if(PlayerPrefs.GetInt("Musica") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}
	}

	/// <summary>
	/// Rechecking every frame picks up flags that are changed while the scene runs; Awake and Start
	/// apply the setting before the first frame.
	/// </summary>
	void Update () {
		if(transform.name != "SomDeFundo"){
			if(PlayerPrefs.GetInt("EfeitosSonoros") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}else if(transform.name == "SomDeFundo"){
			
			if(PlayerPrefs.GetInt("Musica") == 0){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}
	}
}
