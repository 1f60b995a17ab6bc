using UnityEngine;

/// <summary>
/// On contact with Man or a blast, it is replaced by an effect and four blast chains.
/// </summary>
public class ExplosaoEnemy : MonoBehaviour {
	/// <summary>
	/// Needs five entries: four direction prefabs, then the effect at index 4.
	/// </summary>
	public GameObject[] Direcoes;
	public float X;
	public float Z;
	bool Explodiu;
	void OnCollisionEnter(Collision Colisao)
	{
		if ((Colisao.transform.tag == "Man" || Colisao.transform.tag == "ExplosaoA") && Explodiu == false)
		{
			Explodiu = true;
			Destroy (gameObject);
			// Destroy takes effect at frame end, so the spawns below still read this transform.
			Instantiate (Direcoes [4],transform.position,Quaternion.identity);
			var E1 = (GameObject)Instantiate(Direcoes[0], transform.position, Quaternion.identity);
			E1.transform.eulerAngles = new Vector3(transform.rotation.x, 270, transform.rotation.z);
			// Index 0 must carry Exp, 1 Exn, 2 Ezp and 3 Ezn, or GetComponent returns null.
			E1.gameObject.GetComponent<Exp>().PosiLi = 2;
			
			var E2 = (GameObject)Instantiate(Direcoes[1], transform.position, Quaternion.identity);
		 	E2.transform.eulerAngles = new Vector3(transform.rotation.x, 90, transform.rotation.z);
			E2.gameObject.GetComponent<Exn>().PosiLi = 2;
			
			var E3 = (GameObject)Instantiate(Direcoes[2], transform.position, Quaternion.identity);
			 E3.transform.eulerAngles = new Vector3(transform.rotation.x, 0, transform.rotation.z);
			 E3.gameObject.GetComponent<Ezp>().PosiLi = 2;
			
			var E4 = (GameObject)Instantiate(Direcoes[3], transform.position, Quaternion.identity);
			// The x and z passed are quaternion components, not angles; only the yaw is
			// meaningful.
			E4.transform.eulerAngles = new Vector3(transform.rotation.x, 180, transform.rotation.z);	
			E4.gameObject.GetComponent<Ezn>().PosiLi = 2;
		}
	}
	// A blast segment takes its ExplosaoA tag on its own first contact, so it may be seen only
	// the frame after.
	void OnCollisionStay(Collision Colisao)
	{
		OnCollisionEnter(Colisao);
	}
}
