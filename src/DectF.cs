/*
 * Moves the object forward along the fixed heading Alvo at andar units per second. When it hits
 * Man, or a ParedeD wall while Besouro is set, it compares Alvo with its launcher's heading. On a
 * match it sets the launcher's Movimento.Cacando, spawns RedutorV named after the launcher, and
 * removes any captured Redutor. Otherwise it destroys itself.
 */
using UnityEngine;

public class DectF : MonoBehaviour {
	public float andar;
	public Vector3 Alvo;
	public Vector3 test;
	public int VeriHero;
	public int SerialL;
	public Transform Lancador;
	public GameObject RedutorV;
	public GameObject RedutorCap;
	public float PX,PZ;
	public string TAG;
	public bool Besouro;
	public float tempo=0.1f;
	// Use this for initialization
	void Start () {
		transform.eulerAngles = Alvo;
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplying Alvo every frame overrides any rotation that physics gives the object.
		transform.eulerAngles = Alvo;
		transform.position += transform.forward * andar * Time.deltaTime;
	}
	
	void OnCollisionEnter(Collision Colisao)
	{
		// Only a Redutor whose name equals this object's name is remembered.
		if(Colisao.transform.tag == "Redutor" && Colisao.transform.name == transform.name)
		{
			RedutorCap = Colisao.gameObject;
		}
		// && binds tighter than ||, so hitting Man always qualifies, while a ParedeD wall counts
		// only when Besouro is true.
		if( Colisao.transform.name == "Man" || Colisao.transform.tag == "ParedeD" && Besouro == true)
		{
			VeriHero = 1;
			SerialL++;
			// The marker goes under the hit object's X and Z at height -2.
			Vector3 VRedutor = new Vector3(Colisao.transform.position.x,-2.0f,Colisao.transform.position.z);
			if(Alvo == Lancador.GetComponent<Movimento>().transform.eulerAngles)
		    {
				Lancador.GetComponent<Movimento>().Cacando = true;
				GameObject Red = (GameObject)Instantiate(RedutorV,VRedutor,Quaternion.identity);
				Red.transform.name = Lancador.transform.name;
			if(RedutorCap!=null)
			{
			Destroy(RedutorCap.gameObject);
			}
			}
			else if(Alvo.y == 180f && Lancador.GetComponent<Movimento>().Rotacao==180f)
			{
				Lancador.GetComponent<Movimento>().Cacando = true;
				GameObject Red = (GameObject)Instantiate(RedutorV,VRedutor,Quaternion.identity);
				Red.transform.name = Lancador.transform.name;
			if(RedutorCap!=null)
			{
			Destroy(RedutorCap.gameObject);
			}
			}
			
			else
			{
			Destroy(this.gameObject);
			}
			
			
		}
	}
}
