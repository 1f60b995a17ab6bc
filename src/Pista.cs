/*
 * Moves a NavMeshAgent toward a tracker object. Start gives the agent a numbered name and spawns a
 * Rastreador prefab under that same name. The first Rastreador contact becomes Rastro, and Update
 * then steers toward it every frame, at doubled speed and acceleration while its
 * Rastreadorr.Correr is 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Pista : MonoBehaviour 
{
	int verificador;

	private NavMeshAgent Agente;
	public Transform  Hero;
	public int NumeroSerial;
	public GameObject Rastreador;
	public GameObject Rastro;
	public float SpeedAgente;
	public float AccelereAgente;
	public float VeloDobro;
	public float AccDobro;
	public bool AnimeAgente;
	

	
	
	void Start () 
	{
		AnimeAgente = false;
		
		// Random.Range with ints excludes the maximum, so the serial is 10 to 9999. For example,
		// "Pista" becomes "Pista4821".
		NumeroSerial = Random.Range(10,10000);
		gameObject.transform.name = gameObject.transform.name+NumeroSerial.ToString();
		
		Agente = gameObject.GetComponent<NavMeshAgent>();

		verificador = 0;
		// Base and doubled agent values are captured before Update starts changing Agente.speed,
		// so the base speed can be restored.
		VeloDobro = Agente.speed*2;
		AccDobro = Agente.acceleration*2;
		SpeedAgente = Agente.speed;
		AccelereAgente = Agente.acceleration;
		GameObject Criador;
		Criador = (GameObject)(Instantiate(Rastreador,transform.position,Quaternion.identity));
		Criador.transform.name = gameObject.transform.name;
	}
	

	void Update()
	{
		// Rastro is set by the first collision with a Rastreador; until then there is nothing to
		// follow. Correr equal to 1 switches to double speed.
		if(Rastro == null)
			return;
		if(Rastro.gameObject.GetComponent<Rastreadorr>().Correr ==1)
			{
				Agente.speed = VeloDobro;
				Agente.acceleration = AccDobro;
				AnimeAgente = true;
			}
			else
			{
				Agente.speed = SpeedAgente;
				Agente.acceleration = AccelereAgente;
				AnimeAgente = false;
			}
	// The destination is reset every frame so the agent follows a moving Rastro.
	Agente.destination = Rastro.transform.position;
	}

	void OnCollisionEnter (Collision colisao)
	{
			// verificador latches at 1, so later Rastreador contacts never change the target.
			if(verificador ==0 && colisao.transform.tag =="Rastreador")
			{
				Rastro = colisao.gameObject;
				verificador = 1;
			}
	}

	/// <summary>
	/// Resets the tracker's Correr, then stops the agent after one second. Rastro must already be
	/// set.
	/// </summary>
	IEnumerator Velocidade()
	{
				Rastro.gameObject.GetComponent<Rastreadorr>().Correr = 0;
				yield return new WaitForSeconds(1);
				Agente.speed = 0;
	}
}
