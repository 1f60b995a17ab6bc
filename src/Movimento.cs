using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy (tag Enemys) walking the grid on one of four headings (0, 90, 180, 270): held on the lane
/// of the last junction, a random new heading at each junction, back at the ±14 edge. Its detector
/// looks for the hero; while hunting it runs until it reaches its own Redutor.
/// </summary>
public class Movimento : MonoBehaviour
{
	public float andar;
	public float Correr;
	public float andarIni;
	public float Rotacao;
	public float RX;
	public float RZ;
	public bool Cacando;
	public bool VeriRan;
	public string Nome;
	public int PontosMob;
	public GameObject ObjBonus;
	// Carries DectF, and DesLoc for a short life.
	public GameObject Detector;
	public float TempoDetector = 0.5f;
	bool Morto;

	// andarIni is 0 until Start takes it, so one here is a copy's, carried from its original. The
	// andar it copied is the run while the original hunts: the copy starts from the walk.
	void Awake()
	{
		if(andarIni != 0)
		{
			andar = andarIni;
		}
	}

	void Start()
	{
		Nome = transform.name;
		// Taken from andar here, so a copy whose andar was raised after Awake walks faster.
		andarIni = andar;
		Correr = andar*2;
		StartCoroutine(Procurar());
	}

	void Update()
	{
		if(Cacando == true)
		{
			andar = Correr;
		}
		else
		{
			andar = andarIni;
		}
		if(Sai(Rotacao))
		{
			Rotacao = (Rotacao + 180) % 360;
		}
		transform.eulerAngles = new Vector3(transform.rotation.x,Rotacao,transform.rotation.z);
		transform.position += transform.forward*andar*Time.deltaTime;

		// Holds the cross axis on the last junction's lane; hunting skips it.
		if(Cacando == false && (Rotacao == 0 || Rotacao == 180))
		{
			transform.position = new Vector3(RX,transform.position.y,transform.position.z);
		}
		else if(Cacando == false && (Rotacao == 90 || Rotacao == 270))
		{
			transform.position = new Vector3(transform.position.x,transform.position.y,RZ);
		}
	}

	/// <summary>
	/// True when the heading leads out of the arena from where it stands.
	/// </summary>
	bool Sai(float Direcao)
	{
		return Direcao == 0 && transform.position.z >= 14 || Direcao == 90 && transform.position.x >= 14
			|| Direcao == 180 && transform.position.z <= -14 || Direcao == 270 && transform.position.x <= -14;
	}

	/// <summary>
	/// Launches the detector along its heading. It carries this enemy's name, which pairs the
	/// Redutor it leaves with this enemy.
	/// </summary>
	IEnumerator Procurar()
	{
		while(true)
		{
			yield return new WaitForSeconds(TempoDetector);
			GameObject Det = (GameObject)Instantiate(Detector,transform.position,Quaternion.identity);
			Det.transform.name = transform.name;
			Det.GetComponent<DectF>().Alvo = transform.eulerAngles;
			Det.GetComponent<DectF>().Lancador = transform;
		}
	}

	IEnumerator TempoRandom()
	{
		yield return new WaitForSeconds(1);
		VeriRan = false;
	}

	void OnCollisionEnter(Collision Colisao)
	{
		if(Colisao.transform.tag == "Rotacionador" && Cacando == false && VeriRan == false)
		{
			RX = Colisao.transform.position.x;
			RZ = Colisao.transform.position.z;
			// Onto the junction's centre, so the new lane starts on the grid.
			transform.position = new Vector3(RX,transform.position.y,RZ);
			do
			{
				Rotacao = Random.Range(0,4)*90;
			}
			while(Sai(Rotacao));
			VeriRan = true;
			StartCoroutine(TempoRandom());
		}
		// While it hunts, a Redutor of its name (its detector left it where the hero stood) ends the
		// hunt; it takes one, and those of same-named copies stay for them.
		if(Cacando == true && Colisao.transform.tag == "Redutor" && Colisao.transform.name == transform.name)
		{
			Cacando = false;
			Destroy(Colisao.gameObject);
		}
		Explosao(Colisao);
	}

	// A blast takes its ExplosaoA tag on its first contact, so the enemy may only see it the frame
	// after.
	void OnCollisionStay(Collision Colisao)
	{
		Explosao(Colisao);
	}

	// Every segment touching it calls this in the frame, before Destroy takes effect: it dies once.
	void Explosao(Collision Colisao)
	{
		if(Colisao.transform.tag == "ExplosaoA" && Morto == false)
		{
			Morto = true;
			PlayerPrefs.SetInt("Pontuacao",PlayerPrefs.GetInt("Pontuacao")+PontosMob);
			if(ObjBonus != null)
			{
				Instantiate(ObjBonus,transform.position,Quaternion.identity);
			}
			Destroy(gameObject);
		}
	}
}
