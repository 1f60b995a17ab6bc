/*
 * Drives the player character: UI button handlers set or clear four direction flags, and Update
 * moves the object along X or Z at Velocidade units per second while a flag is set, turning it to
 * face that way. Collisions with tagged objects freeze it in a web, boost its speed, grant the TNT
 * bomb, swap the bomb button for the block-launcher button, or raise the static VeriExplo flag.
 * Once VeriExplo is true, the next Update either spends a life or ends the run through PlayerPrefs
 * and the Statiscas statics, then destroys the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Controle : MonoBehaviour {
	
	private float MaisX;
	private float MenosX;
	private float MaisZ;
	private float MenosZ;
	public float Velocidade;
	/// <summary>
	/// Rewritten at the top of every Update, so other code can read the current position without
	/// holding a reference to this component.
	/// </summary>
	public static Vector3 Hero;
	/// <summary>
	/// The flags are independent and only Nula clears them, so two can be set at once and their
	/// moves add together in one frame.
	/// </summary>
	public bool Direita,Esquerda,Cima,Baixo;
	public bool VeriPlan;
	public bool TNTGet;
	public GameObject BombPlan;
	public GameObject BombPlanTNT;
	public GameObject LancaBloco;
	public GameObject ButaoBomb,ButaoLancaBloco;
	public GameObject TeiaColision;
	public AudioClip Soun1,Soun2;
	/// <summary>
	/// Score read once in Start; losing a life writes it back, dropping any points earned since the
	/// scene began.
	/// </summary>
	private int PontIni;
	public Image PlayerDeah;
	public Sprite Portugues;
	public Sprite Ingles;
	/// <summary>
	/// Static, so it is shared by every instance; Start clears it because a static value would
	/// otherwise survive a scene reload.
	/// </summary>
	public static bool VeriExplo;
	public static GameObject Man;
	/// <summary>
	/// Keeps a second web hit from starting another TempoTeia while one is already counting down.
	/// </summary>
	bool VeriTeia;
	
	void Start () {
		Velocidade = 4.5f;
		VeriExplo = false;
		VeriTeia = false;
		PontIni = PlayerPrefs.GetInt("Pontuacao");
		if(PlayerDeah!=null)
		{
			// Only these two Idioma values hide the image; any other value leaves its sprite and
			// enabled state as set in the scene.
			if(PlayerPrefs.GetString("Idioma")=="Portugues")
			{
				PlayerDeah.sprite = Portugues;
				PlayerDeah.enabled = false;
			}
			else if(PlayerPrefs.GetString("Idioma")=="Ingles")
			{
				PlayerDeah.sprite = Ingles;
				PlayerDeah.enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	public void Update () {
		Man = this.gameObject;
		Hero = this.transform.position;
		// Vida above zero costs one life and a retry; exactly zero ends the run; a negative value
		// matches neither branch.
		if(VeriExplo==true&&PlayerPrefs.GetInt("Vida")>0)
		{
			PlayerPrefs.SetInt("Vida",PlayerPrefs.GetInt("Vida")-1);
			PlayerPrefs.SetInt("Pontuacao",PontIni);
			if(PlayerDeah!=null)
				PlayerDeah.enabled = true;
			Statiscas.VeriLifeHero = 1;
			PlayerPrefs.SetInt("Derrotas",PlayerPrefs.GetInt("Derrotas")+1);
			// Destroy takes effect at the end of the frame, so the movement code below still runs
			// once this frame.
			Destroy(this.gameObject);
		}
		
		else if(VeriExplo==true&&PlayerPrefs.GetInt("Vida")==0)
		{
			Statiscas.VeriLifeHero = 2;
			if(PlayerDeah!=null)
				PlayerDeah.enabled = true;
			PlayerPrefs.SetInt("Level",0);
			PlayerPrefs.SetInt("GameOvers",PlayerPrefs.GetInt("GameOvers")+1);
			Destroy(this.gameObject);
		}
		// When several flags are set, the yaw set by the last matching block wins, for example
		// Cima with Baixo ends facing 180.
		if(Direita==true)
		{
			gameObject.GetComponentInChildren<Animation>().animation.Play("Andando");
			// At speed 4.5 and a 0.02 s frame, the step is 4.5 × 0.02 = 0.09 units.
			MaisX = transform.position.x + Velocidade*Time.deltaTime;
			transform.position = new Vector3(MaisX,transform.position.y,transform.position.z);
			transform.eulerAngles = new Vector3(transform.rotation.x,90,transform.rotation.z);
		}
		
		if(Esquerda==true)
		{
			gameObject.GetComponentInChildren<Animation>().animation.Play("Andando");
			MenosX = transform.position.x - Velocidade*Time.deltaTime;
			transform.position = new Vector3(MenosX,transform.position.y,transform.position.z);
			transform.eulerAngles = new Vector3(transform.rotation.x,270,transform.rotation.z);
		}
		
		if(Cima==true)
		{
			gameObject.GetComponentInChildren<Animation>().animation.Play("Andando");
			MaisZ = transform.position.z + Velocidade*Time.deltaTime;
			transform.position = new Vector3(transform.position.x,transform.position.y,MaisZ);
			transform.eulerAngles = new Vector3(transform.rotation.x,0,transform.rotation.z);
		}
		
		if(Baixo==true)
		{
			gameObject.GetComponentInChildren<Animation>().animation.Play("Andando");
			MenosZ = transform.position.z - Velocidade*Time.deltaTime;
			transform.position = new Vector3(transform.position.x,transform.position.y,MenosZ);
			transform.eulerAngles = new Vector3(transform.rotation.x,180,transform.rotation.z);
		}
	}
	
	/// <summary>
	/// Each button handler only raises its flag; movement happens in Update until Nula clears all
	/// four.
	/// </summary>
	public void DDireita()
	{
		Direita = true;
	}
	
	public void DEsquerda()
	{
		Esquerda = true;
	}
	
	public void DCima()
	{
		Cima = true;
	}
	
	public void DBaixo()
	{
		Baixo = true;
	}
	
	public void Nula()
	{
		gameObject.GetComponentInChildren<Animation>().animation.Play("Parado");
		Direita = false;
		Esquerda = false;
		Cima = false;
		Baixo = false;
	}
	
	public void Plantador()
	{
		// TNT takes priority over the normal bomb; VeriPlan is set here and not cleared anywhere
		// in this class, so it allows one bomb until something outside resets it.
		if(VeriPlan==false && TNTGet == true)
		{
			VeriPlan=true;
			// The bomb goes under the player's X and Z at a fixed height of -0.5.
			Vector3 VetorTNT = new Vector3(transform.position.x,-0.5f,transform.position.z);
			GameObject Bomba = (GameObject)Instantiate(BombPlanTNT,VetorTNT,Quaternion.identity);
			// The spawned bomb is given this object and a Team1 mark.
			Bomba.GetComponent<Bomb>().Man = this.gameObject;
			Bomba.GetComponent<Bomb>().Team1 = true;
		}
		
		else if (VeriPlan == false)
		{
			VeriPlan=true;
			Vector3 Vetor = new Vector3(transform.position.x,-0.5f,transform.position.z);
			GameObject Bomba = (GameObject)Instantiate(BombPlan,Vetor,Quaternion.identity);
			Bomba.GetComponent<Bomb>().Man = this.gameObject;
			Bomba.GetComponent<Bomb>().Team1 = true;
		}
	}
	
	public void Construtor()
	{
		// Keeps the prefab's own height and moves only X and Z to the player.
		Vector3 VetorConstruc = new Vector3(transform.position.x,LancaBloco.transform.position.y,transform.position.z);
		// Reverses the button swap made by the LancaBlocoD collision, so the launcher can be used
		// once per pickup.
		ButaoBomb.GetComponent<Button>().enabled = true;
		ButaoBomb.GetComponent<Image>().enabled = true;
		ButaoLancaBloco.GetComponent<Button>().enabled = false;
		ButaoLancaBloco.GetComponent<Image>().enabled = false;
		Instantiate(LancaBloco,VetorConstruc,Quaternion.identity);
	}
	
	IEnumerator TempoTeia()
	{
		yield return new WaitForSeconds(10.0f);
		// Restores the base speed of 4.5, which also cancels any Energia boost taken before or
		// during the web.
		Velocidade = 4.5f;
		gameObject.GetComponentInChildren<Animation>()["Andando"].speed = 1.0f;
		VeriTeia = false;
		Destroy(TeiaColision);
	}
	
	void OnCollisionEnter(Collision Colisao)
	{
		if(Colisao.transform.tag == "Teia" && VeriTeia == false)
		{
			// Stopping the walk animation and zeroing speed together keep the freeze from showing
			// a walk in place.
			gameObject.GetComponentInChildren<Animation>()["Andando"].speed = 0.0f;
			Velocidade = 0;
			VeriTeia = true;
			TeiaColision = Colisao.gameObject;
			StartCoroutine(TempoTeia());
		}
		
		if(Colisao.transform.tag == "Energia")
		{
			// Doubles both movement speed and animation speed; the boost lasts until a web's timer
			// resets the speed to 4.5.
			gameObject.GetComponentInChildren<Animation>()["Andando"].speed = 2.0f;
			Velocidade = 9.0f;
			audio.clip = Soun1;
			audio.Play();
			Destroy(Colisao.gameObject);
		}
		
		if(Colisao.transform.tag == "BombPlandTNT")
		{
			TNTGet = true;
			audio.clip = Soun2;
			audio.Play();
			Destroy(Colisao.gameObject);
		}
		
		if(Colisao.transform.tag == "Enemys")
		{
			// Only raises the shared flag; the life loss is handled in the next Update.
			VeriExplo = true;
		}
		if(Colisao.transform.tag == "LancaBlocoD")
		{
			ButaoBomb.GetComponent<Button>().enabled = false;
			ButaoBomb.GetComponent<Image>().enabled = false;
			ButaoLancaBloco.GetComponent<Button>().enabled = true;
			ButaoLancaBloco.GetComponent<Image>().enabled = true;
			audio.clip = Soun2;
			audio.Play();
			Destroy(Colisao.gameObject);
		}
	}
}
