/*
 * After a five-second delay, spawns one copy of Planta beside this object, offset at random along
 * +X, −X, +Z or −Z, and this object destroys itself when it touches an object named "Parede".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlantaCarnivorasScript : MonoBehaviour {
    
    public GameObject Planta;
    public float aumento;
    public float aumentoz;

    public int RandomN;

    void Start () {
     
        StartCoroutine(Plantador());
    
    }
	
	void Update () {
	
	}
    
    IEnumerator Plantador () {
        
        // The coroutine runs once: after this wait it spawns a single copy and then ends.
        yield return new WaitForSeconds(5F);
         
        // Range with int arguments excludes the upper bound, so RandomN is 1 to 99; the four
        // branches cover 24, 25, 25 and 25 of those values, so 60, for example, places the copy at
        // z + aumentoz.
        RandomN = UnityEngine.Random.Range(1,100);
            

        if (RandomN >= 1 && RandomN < 25) {
             
            float posicaoX = transform.position.x + aumento;
            Vector3 posicaoXp = new Vector3 (posicaoX, transform.position.y, transform.position.z);
                
            Instantiate(Planta, posicaoXp, Quaternion.identity);
         
        } else if (RandomN >= 25 && RandomN < 50) {
             
            float posicaoXn = transform.position.x - aumento;
            Vector3 posicaoXnn = new Vector3 (posicaoXn, transform.position.y, transform.position.z);

            Instantiate(Planta, posicaoXnn, Quaternion.identity);
         
        } else if (RandomN >= 50 && RandomN < 75) {
             
            float posicaoZ = transform.position.z + aumentoz;
            Vector3 posicaoZp = new Vector3 (transform.position.x, transform.position.y, posicaoZ);
            
            Instantiate(Planta, posicaoZp, Quaternion.identity);
            
        }
        
        else if (RandomN >= 75) {
             
            float posicaoZn = transform.position.z - aumentoz;
            Vector3 posicaoZnn = new Vector3 (transform.position.x, transform.position.y, posicaoZn);
            
            Instantiate(Planta, posicaoZnn, Quaternion.identity);
            
        } 

    }
    
    void OnCollisionEnter (Collision Colisao) {
    
        // The match is on the exact object name, not on a tag.
        if (Colisao.transform.name == "Parede") {
        
            Destroy(gameObject);
        
        }
    
    }

}
