/*
 * Drives a walker on a square field bounded by ±14 on x and z, moving only along the axes. Rotacao
 * holds its yaw in degrees (0 is +z, 90 is +x, 180 is −z, 270 is −x), and Update turns that into
 * movement at andar units per second. Between turns, unless Cacando is set, the walker is held on
 * the lane through the last Rotacionador it touched (RX or RZ), and it reverses at the edges.
 * OnCollisionEnter reacts by tag: pickups raise speed or arm TNT, explosions destroy it, walls and
 * matching Redutor objects make it plant a Bomb and turn back, and Rotacionador nodes pick a
 * random heading. VeriRetorno and VeriRan are one-second locks cleared by Retorno and TempoRandom;
 * VeriPlan stays set until the planted Bomb clears it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MovimentoMan : MonoBehaviour
{
	/// <summary>
	/// Current speed in units per second. Start keeps its Inspector value in andarIni and doubles
	/// it into Correr; for example, andar 2 gives Correr 4.
	/// </summary>
	public float andar;
	public float Correr;
	public float andarIni;
	/// <summary>
	/// Roll from Random.Range(1,100), so 1 to 99, that picks the next heading at a Rotacionador;
	/// re-rolls use 1 to 74.
	/// </summary>
	public int RotaAlea;
	public int Serial;
	/// <summary>
	/// Heading yaw in degrees. The code only assigns 0, 90, 180 or 270, and every branch compares
	/// against those exact values.
	/// </summary>
	public float Rotacao;
	public float RotacaoAtual;
	
	/// <summary>
	/// X and z of the last Rotacionador touched; Update pins the walker onto that node's column or
	/// row.
	/// </summary>
	public float RX;
	public float RZ;
	public bool Reduzir;
	public bool test;
	public bool Ghost;
	/// <summary>
	/// Random-turn lock, cleared one second later by TempoRandom, so no Rotacionador can re-roll
	/// the heading within that second.
	/// </summary>
	public bool VeriRan;
	/// <summary>
	/// Reversal lock set at a wall or Redutor and cleared one second later by Retorno.
	/// </summary>
	public bool VeriRetorno;
	public bool VeriPlan;
	/// <summary>
	/// Set by a BombPlandTNT pickup. Once it is true, every later plant uses BombPlanTNT.
	/// </summary>
	public bool TNTGet;
	public string Nome;
	/// <summary>
	/// While true, Update stops pinning to RX/RZ and Rotacionador contacts are ignored; a matching
	/// Redutor clears it.
	/// </summary>
	public bool Cacando;
	public AudioClip Soun1;
	public AudioClip Soun2;
	public GameObject BombPlan;
	public GameObject BombPlanTNT;
	void Start()
	{
		Nome = transform.name;
		Correr = andar*2;
		andarIni = andar;
		VeriRetorno = false;
	}
	
	void Update()
	{ GetComponentInChildren<Animation>().animation.Play("Andando"); 
		// The collider is widened to 1×5×1 on or past the ±14 border and thinned to 0.1×5×0.1
		// inside it.
		if(transform.position.x>=14 || transform.position.x<=-14 || transform.position.z>=14 || transform.position.z<=-14)
		{
			this.GetComponent<BoxCollider>().size = new Vector3(1f,5f,1f);
		}
		else
		{
			this.GetComponent<BoxCollider>().size = new Vector3(0.1f,5f,0.1f);
		}
		
		// Each edge is paired with the heading that points out of it (z>14 with 0, x>14 with 90,
		// and so on). A walker past that edge is turned round and placed at ±13.9, so the next
		// frame starts inside.
		if (transform.position.z >14 && Rotacao == 0 )
		{
			this.GetComponent<BoxCollider>().size = new Vector3(0.1f,5f,0.1f);
			Rotacao = 180;
			transform.position= new Vector3(transform.position.x,transform.position.y,13.9f);
		}
		else if (transform.position.z <-14 && Rotacao == 180)
		{
			this.GetComponent<BoxCollider>().size = new Vector3(0.1f,5f,0.1f);
			Rotacao = 0;
			transform.position= new Vector3(transform.position.x,transform.position.y,-13.9f);
		}
		else if (transform.position.x <-14 && Rotacao == 270)
		{
			this.GetComponent<BoxCollider>().size = new Vector3(0.1f,5f,0.1f);
			Rotacao = 90;
			transform.position= new Vector3(-13.9f,transform.position.y,transform.position.z);
		}
		else if (transform.position.x >14 && Rotacao == 90)
		{
			this.GetComponent<BoxCollider>().size = new Vector3(0.1f,5f,0.1f);
			Rotacao = 270;
			transform.position= new Vector3(13.9f,transform.position.y,transform.position.z);
		}
		
		
		
		
		
		// transform.forward still holds last frame's yaw, because eulerAngles is written further
		// down. For example, andar 3 over a 0.02 s frame moves 0.06 units.
		transform.position += transform.forward*andar*Time.deltaTime;
		
		
		// && binds tighter than ||, so this reads "heading 0 or 180, and not Cacando". Walking
		// along z keeps x at RX, so with RX 4 a drifted x of 4.02 is set back to 4.
		if(Rotacao== 0 && Cacando == false || Rotacao == 180 && Cacando == false)
		{
			transform.position= new Vector3(RX,transform.position.y,transform.position.z);
		}
		else if (Rotacao == 90 && Cacando == false || Rotacao == 270 && Cacando == false)
		{
			transform.position= new Vector3(transform.position.x,transform.position.y,RZ);
		}
		
		
		// A heading changed this frame or in a collision takes effect on the next move.
		transform.eulerAngles = new Vector3(transform.rotation.x,Rotacao,transform.rotation.z);
		
		// This second check at ±14.1 reverses any heading. The 0.3 nudge inward is applied only on
		// the side the walker was heading toward; for example, z 14.15 with heading 0 becomes
		// heading 180 at z 13.85.
		if(transform.position.x>=14.1f || transform.position.x<=-14.1f || transform.position.z>=14.1f || transform.position.z<=-14.1f)
		{
			if(Rotacao == 0)
			{
				Rotacao = 180;
				if(transform.position.z>0)
				{
					transform.position= new Vector3(transform.position.x,transform.position.y,transform.position.z-0.3f);
				}
			}
			else if(Rotacao == 90)
			{
				Rotacao = 270;
				if(transform.position.x>0)
				{
					transform.position= new Vector3(transform.position.x-0.3f,transform.position.y,transform.position.z);
				}
			}
			else if(Rotacao == 180)
			{
				Rotacao = 0;
				if(transform.position.z<0)
				{
					transform.position= new Vector3(transform.position.x,transform.position.y,transform.position.z+0.3f);
				}
			}
			else if(Rotacao == 270)
			{
				Rotacao = 90;
				if(transform.position.x<0)
				{
					transform.position= new Vector3(transform.position.x+0.3f,transform.position.y,transform.position.z);
				}
			}
		}
	}
	
	IEnumerator Retorno()
	{
		yield return new WaitForSeconds(1f);
		VeriRetorno = false;
	}
	
	/// <summary>
	/// Tags are tested with separate ifs, so one contact can reach several branches. Unity defers
	/// Destroy to the end of the frame, so the checks after an explosion still run.
	/// </summary>
	void OnCollisionEnter(Collision Colisao)
	{
		if(Colisao.transform.tag == "Energia")
		{
			
			GetComponentInChildren<Animation>().animation["Andando"].speed = 2;
			// Energia sets the run speed, twice the starting walk speed, however many are taken.
			andar = Correr;
			
			audio.clip = Soun1;
			audio.Play();
			Destroy(Colisao.gameObject);
		}
		if(Colisao.transform.tag == "BombPlandTNT")
		{
			
			TNTGet =true;
			audio.clip = Soun2;
			audio.Play();
			Destroy(Colisao.gameObject);
		}
		if(Colisao.transform.tag == "Explosao" || Colisao.transform.tag == "ExplosaoA")
		{
			Destroy(gameObject);
		}
		
		
		// A blocking wall reverses the walker whether or not a bomb is planted. VeriRetorno stops
		// a second contact within one second from flipping it back.
		if(Colisao.transform.tag == "ParedeRedu" && Colisao.transform.name == "ParedeBloqueio" && VeriRetorno == false)
		{
			
			// VeriPlan is set on planting; the bomb, which gets this object as Man, clears it when
			// it goes off. The TNT prefab is used once TNTGet is set.
			if(VeriPlan == false && TNTGet == true)
			{
				VeriPlan=true;
				// Bombs are placed at y −0.5, under the walker's current x and z.
				Vector3 Posi = new Vector3(transform.position.x,-0.5f,transform.position.z);
				GameObject Criador;
				Criador = (GameObject)(Instantiate(BombPlanTNT,Posi,Quaternion.identity));
				Criador.gameObject.GetComponent<Bomb>().Man = gameObject;
			}
			else if(VeriPlan == false)
			{
				VeriPlan=true;
				Vector3 Posi = new Vector3(transform.position.x,-0.5f,transform.position.z);
				GameObject Criador;
				Criador = (GameObject)(Instantiate(BombPlan,Posi,Quaternion.identity));
				Criador.gameObject.GetComponent<Bomb>().Man = gameObject;
			}
			if(Rotacao == 0)
				{
					Rotacao = 180;
				}
				else if(Rotacao == 180)
				{
					Rotacao = 0;
				}
				else if(Rotacao == 270)
				{
					Rotacao = 90;
				}
				else if(Rotacao == 90)
				{
					Rotacao = 270;
				}
		
			VeriRetorno = true;
			StartCoroutine(Retorno());
			
		}
		
		// A Redutor only counts when its name equals this walker's name. Unlike the wall branch,
		// the walker reverses only when a bomb is planted in this contact and VeriRetorno is
		// false. The Redutor itself is removed only in the plain-bomb branch.
		if(Colisao.transform.tag == "Redutor" && Colisao.transform.name == transform.name)
		{
			Cacando = false;
			if(VeriPlan == false && TNTGet == true)
			{
				VeriPlan=true;
				Vector3 Posi = new Vector3(transform.position.x,-0.5f,transform.position.z);
				GameObject Criador;
				Criador = (GameObject)(Instantiate(BombPlanTNT,Posi,Quaternion.identity));
				Criador.gameObject.GetComponent<Bomb>().Man = gameObject;
				if(VeriRetorno == false)
				{
					VeriRetorno = true;
					StartCoroutine(Retorno());
					if(Rotacao == 0)
					{
						Rotacao = 180;
					}
					else if(Rotacao == 180)
					{
						Rotacao = 0;
					}
					else if(Rotacao == 270)
					{
						Rotacao = 90;
					}
					else if(Rotacao == 90)
					{
						Rotacao = 270;
					}
				}
			}
			else if(VeriPlan == false)
			{
				VeriPlan=true;
				Vector3 Posi = new Vector3(transform.position.x,-0.5f,transform.position.z);
				GameObject Criador;
				Criador = (GameObject)(Instantiate(BombPlan,Posi,Quaternion.identity));
				Criador.gameObject.GetComponent<Bomb>().Man = gameObject;
				if(VeriRetorno == false)
				{
					VeriRetorno = true;
					StartCoroutine(Retorno());
					if(Rotacao == 0)
					{
						Rotacao = 180;
					}
					else if(Rotacao == 180)
					{
						Rotacao = 0;
					}
					else if(Rotacao == 270)
					{
						Rotacao = 90;
					}
					else if(Rotacao == 90)
					{
						Rotacao = 270;
					}
				}
				Destroy(Colisao.gameObject);
			}
		}
		
		//Movimentação aleatoria
		if(Colisao.transform.tag == "Rotacionador" && Cacando == false )
		{
			// RX/RZ are updated on every contact, even when VeriRan blocks the turn below.
			RX = Colisao.transform.position.x;
			RZ = Colisao.transform.position.z;
			RotaAlea = Random.Range(1,100);
			// A node named RotacionadoresD is renamed RotacionadoresA and starts the lock without
			// changing heading. The check below then fails because VeriRan is now true.
			if(Colisao.transform.name == "RotacionadoresD" && VeriRan == false)
				{
					Colisao.transform.name = "RotacionadoresA";
					VeriRan = true;
					StartCoroutine(TempoRandom());
				}
			
			// By precedence this means VeriRan is false and the name is not RotacionadoresD. An A
			// node is switched back to D, so a node's name alternates between turning and
			// non-turning visits.
			if(VeriRan == false && Colisao.transform.name == "RotacionadoresA" || VeriRan == false && Colisao.transform.name != "RotacionadoresD")
			{
				
				VeriRan = true;
				StartCoroutine(TempoRandom());
				
				if(Colisao.transform.name == "RotacionadoresA" )
				{
					Colisao.transform.name = "RotacionadoresD";
				}
				
				// Each range of the roll prefers one heading: 1–24 gives 0, 25–49 gives 90, 50–74
				// gives 180 and 76–99 gives 270. If the walker already has that heading or sits on
				// the edge it points at, a 1–74 re-roll picks among the other three in thirds. For
				// example, roll 30 with heading 0 and x 5 gives 90; with x 14, a re-roll of 60
				// gives 270.
				if(RotaAlea>= 1 && RotaAlea<25)
				{
					if(Rotacao!= 0)
					{
						if(transform.position.z < 14)
						{
							Rotacao = 0;
						}
						else
						{
							RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 90;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 180;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 270;
							}
						}
					}
					else
					{
						RotaAlea = Random.Range(1,75);
						if(RotaAlea>=1 && RotaAlea < 25)
						{
							Rotacao = 90;
						}
						else if(RotaAlea>=25 && RotaAlea < 50)
						{
							Rotacao = 180;
						}
						else if(RotaAlea>=50)
						{
							Rotacao = 270;
						}
					}
				}
				else if(RotaAlea>=25 && RotaAlea < 50)
				{
					if(Rotacao != 90)
					{
						if(transform.position.x < 14)
						{
							Rotacao = 90;
						}
						else
						{
							RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 180;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 270;
							}
						}
					}
					else
					{
						RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 180;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 270;
							}
					}
				}
				else if(RotaAlea>=50 && RotaAlea<75)
				{
					if(Rotacao != 180)
					{
						if(transform.position.z > -14)
						{
							Rotacao = 180;
						}
						else
						{
							RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 90;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 270;
							}
						}
					}
					else
					{
						RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 90;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 270;
							}
					}
				}
				else if(RotaAlea>75)
				{
					if(Rotacao !=270)
					{
						if(transform.position.x > -14)
						{
							Rotacao = 270;
						}
						else
						{
							RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 90;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 180;
							}
						}
					}
					else
					{
						RotaAlea = Random.Range(1,75);
							if(RotaAlea>=1 && RotaAlea < 25)
							{
								Rotacao = 90;
							}
							else if(RotaAlea>=25 && RotaAlea < 50)
							{
								Rotacao = 0;
							}
							else if(RotaAlea>=50)
							{
								Rotacao = 180;
							}
					}
				}
			}
		}
	}
	/// <summary>
	/// Clears the random-turn lock one second after it was set.
	/// </summary>
	IEnumerator TempoRandom()
	{
	yield return new WaitForSeconds(1);
	 VeriRan = false;
	}
}
