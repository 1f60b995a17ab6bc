using UnityEngine;
using System.Collections;

/// <summary>
/// Plays one of two blast sounds and removes itself after two seconds.
/// </summary>
public class ExplosaoMina : MonoBehaviour {
   
   public AudioClip BomL;
   public AudioClip BomM;
  
   public bool TNTv; 
	// Use this for initialization
	void Start () {
	// TNTv chooses BomL; otherwise BomM.
	if(TNTv)
   {
   audio.clip = BomL;	
   	
   }
   	else 
   	{
   audio.clip = BomM;	
   	}
   
   	audio.Play();
	StartCoroutine(EmicaoSond());
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
	 System.Collections.IEnumerator EmicaoSond (){
		// Two seconds must cover the clip, or the sound is cut off.
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
}
