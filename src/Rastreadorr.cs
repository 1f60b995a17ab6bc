/*
 * Makes this object trail an enemy one step behind, using each collision with a same-named object
 * tagged "Enemys" as a checkpoint. The first such collision adopts that object as Enemy and snaps
 * this one to Hero. Each later collision teleports it to where Enemy was at the previous contact.
 * A 0.1 s poll sends it back to Enemy's start position whenever Enemy stands still.
 */
using UnityEngine;
using System.Collections;

public class Rastreadorr : MonoBehaviour {

	public Transform Hero;
    public Transform Enemy;
    
    public float EneX;
    public float EneY;
    public float EneZ;
    
    public float InicioX;
    public float InicioY;
    public float InicioZ;
    
    public float RastinX;
    public float RastinY;
    public float RastinZ;
    
    /// <summary>
    /// Collision phase: 0 before first contact, then 1 to 4 in a loop; phases 1 to 4 act alike
    /// except that phase 1 also replaces Hero.
    /// </summary>
    public int testini;
    
    bool verificador;
    
    /// <summary>
    /// Enemy's position at the previous poll; exact float equality with the current position counts
    /// as standing still.
    /// </summary>
    public float SalvoX;
    public float SalvoY;
    public float SalvoZ;
    
    public int NumeroSerie;
    
    /// <summary>
    /// Set to 1 on first contact and never reset in this class, so the first-contact branch runs
    /// once and the idle reset can only happen after it.
    /// </summary>
    public int Virgem;
    public int Correr;

    
    
    void Start() {

        InicioX = Enemy.position.x;
        InicioY = Enemy.position.y;
        InicioZ = Enemy.position.z;
        
        Correr = 0;
        
        Virgem = 0;
        testini = 0;
        StartCoroutine(VeriPosicao());

    }
     void Update () {
        
        // Only when Hero's name equals this object's name does it follow Hero every frame.
        if (Hero.name == gameObject.transform.name)
        {
      
            transform.position = new Vector3(Hero.position.x, Hero.position.y, Hero.position.z);
            Correr = 1;
            print ("Cu");
        
        }
 }
 void OnCollisionEnter (Collision colisao) {
    
    if (colisao.gameObject.tag == "Enemys" && Virgem == 0 && colisao.gameObject.name == gameObject.name) {
    
       if (Virgem == 0) {
    
            
               Enemy = colisao.gameObject.transform;
              
              EneX = Enemy.position.x;
              EneY = Enemy.position.y;
              EneZ = Enemy.position.z;
             
                RastinX = Enemy.position.x;
              RastinY = Enemy.position.y;
              RastinZ = Enemy.position.z;
              
              transform.position = new Vector3(Hero.position.x, Hero.position.y, Hero.position.z);
              Virgem = 1;
              testini = 1;
              print (Virgem);
              print ("testando123");
    
       }
    
    
    } else if (colisao.gameObject.tag == "Enemys" && testini == 1 && colisao.gameObject.name == gameObject.name) {
    
        // Trace: contacts at enemy spots A and then B leave this object at A after the second
        // contact, with B stored for the next one.
        transform.position = new Vector3(EneX, EneY, EneZ);
      testini = 2;
      print ("2SS");
      
      // Hero is taken from Passos.HeroDados; only this phase reassigns it.
      Hero = Passos.HeroDados;
      Correr = 0;

      EneX = Enemy.position.x;
      EneY = Enemy.position.y;
      EneZ = Enemy.position.z;
   
    } else if (colisao.gameObject.tag == "Enemys" && testini == 2 && colisao.gameObject.name == gameObject.name) {
    
            transform.position = new Vector3(EneX, EneY, EneZ);
            testini = 3;
            EneX = Enemy.position.x;
            EneY = Enemy.position.y;
            EneZ = Enemy.position.z;
            Correr = 0;
   
            print ("3");
        
     } else if (colisao.gameObject.tag == "Enemys" && testini == 3 && colisao.gameObject.name == gameObject.name) {
    
            transform.position = new Vector3(EneX, EneY, EneZ);
            testini = 4;
            EneX = Enemy.position.x;
            EneY = Enemy.position.y;
            EneZ = Enemy.position.z;
            Correr = 0;
        
            print ("4");
        
    } else if (colisao.gameObject.tag == "Enemys" && testini == 4 && colisao.gameObject.name == gameObject.name) {
        
            transform.position = new Vector3(EneX, EneY, EneZ);
            testini = 1;
            EneX = Enemy.position.x;
            EneY = Enemy.position.y;
            EneZ = Enemy.position.z;
            Correr = 0;
        
            print ("5");
    }
 }
 
 IEnumerator VeriPosicao () {
    
    while (true) {
        yield return new WaitForSeconds(0.1F);
       if (SalvoX == Enemy.position.x) {
       
           if (SalvoY == Enemy.position.y) {
           
               if (SalvoZ == Enemy.position.z && Virgem == 1) {
                
                    // Enemy has not moved since the last poll, so this object returns to Enemy's
                    // position from Start, and the stored point rewinds to the first-contact spot.
                    transform.position = new Vector3 (InicioX, InicioY, InicioZ);
                    EneX = RastinX;
                    EneY = RastinY;
                    EneZ = RastinZ;
                   print ("6");
                   // Skips the save below, since the saved values already equal the current
                   // position.
                   continue;
              
               }
           
           }
       
       }
       
       SalvoX = Enemy.position.x;
       SalvoY = Enemy.position.y;
       SalvoZ = Enemy.position.z;
       
       
       // checagem constante
        
    
    }
 
 }
}
