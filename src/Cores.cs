/*
 * Applies player colour choices: three PlayerPrefs ints, Head, ABP and Pontas, each from 1 to 9,
 * choose one of nine fixed colours for specific material slots on the head, arm and leg renderers.
 * Start applies the saved choices once on any object carrying the script, and it translates the
 * button labels only on the object named EditHero. On EditHero, Update re-reads the prefs every
 * frame and also tints the matching buttons. The arrow handlers therefore change only PlayerPrefs,
 * and the model and buttons catch up on the next frame. Avancar resets the run state and loads the
 * first level, and Voltar returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cores : MonoBehaviour {
	/// <summary>
	/// Braco and Perna need material slots 0 and 1, and Cabeca needs slots 1, 3 and 4.
	/// </summary>
	public GameObject Cabeca,Braco,Perna;
	public Image ButaoHead,ButaoPonta,ButaoLiga;
	public int Head;
	public int Tela;
	public int Liga;
	public int Ponta;
	public Text Avancartext,Voltartext;

	
	void Start () 
	{
		// If Idioma is neither Ingles nor Portugues, both labels keep the text set in the scene.
		if(transform.name == "EditHero")
		{
		if(PlayerPrefs.GetString("Idioma")=="Ingles")
		{
			Avancartext.text = "  Next";
			Voltartext.text = "  Back";
		}
		
		else if(PlayerPrefs.GetString("Idioma")=="Portugues")
		{
			Avancartext.text = "Avançar";
			Voltartext.text = " Voltar";
		}
		}
		// The value selects a colour: 1 black, 2 blue, 3 cyan, 4 gray, 5 green, 6 red, 7 magenta,
		// 8 white, 9 yellow. An unset key reads as 0 and matches no branch, so the head keeps its
		// material colour.
		Head = PlayerPrefs.GetInt("Head");
			
		if (Head == 1)
		{
			Cabeca.renderer.materials[1].color = Color.black;			
		}
		else if (Head == 2)
		{
			Cabeca.renderer.materials[1].color = Color.blue;			
		}
		else if (Head == 3)
		{
			Cabeca.renderer.materials[1].color = Color.cyan;			
		}
		else if (Head == 4)
		{
			Cabeca.renderer.materials[1].color = Color.gray;			
		}
		else if (Head == 5)
		{
			Cabeca.renderer.materials[1].color = Color.green;			
		}
		else if (Head == 6)
		{
			Cabeca.renderer.materials[1].color = Color.red;			
		}
		else if (Head == 7)
		{
			Cabeca.renderer.materials[1].color = Color.magenta;			
		}
		else if (Head == 8)
		{
			Cabeca.renderer.materials[1].color = Color.white;			
		}
		else if (Head == 9)
		{
			Cabeca.renderer.materials[1].color = Color.yellow;			
		}
		
		// ABP colours three slots together: slot 1 of arm and leg and slot 3 of the head, using
		// the same 1 to 9 table.
		Liga = PlayerPrefs.GetInt("ABP");
			
		if (Liga == 1)
		{
			Braco.renderer.materials[1].color = Color.black;	
			Perna.renderer.materials[1].color = Color.black;	
			Cabeca.renderer.materials[3].color = Color.black;
		}
		
		else if (Liga == 2)
		{
			Braco.renderer.materials[1].color = Color.blue;
			Perna.renderer.materials[1].color = Color.blue;	
			Cabeca.renderer.materials[3].color = Color.blue;
		}
		
		else if (Liga == 3)
		{
			Braco.renderer.materials[1].color = Color.cyan;	
			Perna.renderer.materials[1].color = Color.cyan;	
			Cabeca.renderer.materials[3].color = Color.cyan;	
		}
		
		else if (Liga == 4)
		{
			Braco.renderer.materials[1].color = Color.gray;	
			Perna.renderer.materials[1].color = Color.gray;	
			Cabeca.renderer.materials[3].color = Color.gray;	
		}
		
		else if (Liga == 5)
		{
			Braco.renderer.materials[1].color = Color.green;	
			Perna.renderer.materials[1].color = Color.green;	
			Cabeca.renderer.materials[3].color = Color.green;	
		}
		
		else if (Liga == 6)
		{
			Braco.renderer.materials[1].color = Color.red;	
			Perna.renderer.materials[1].color = Color.red;	
			Cabeca.renderer.materials[3].color = Color.red;	
		}
		
		else if (Liga == 7)
		{
			Braco.renderer.materials[1].color = Color.magenta;	
			Perna.renderer.materials[1].color = Color.magenta;	
			Cabeca.renderer.materials[3].color = Color.magenta;	
		}
		
		else if (Liga == 8)
		{
			Braco.renderer.materials[1].color = Color.white;	
			Perna.renderer.materials[1].color = Color.white;	
			Cabeca.renderer.materials[3].color = Color.white;	
		}
		
		else if (Liga == 9)
		{
			Braco.renderer.materials[1].color = Color.yellow;	
			Perna.renderer.materials[1].color = Color.yellow;	
			Cabeca.renderer.materials[3].color = Color.yellow;	
		}
	
		// Pontas colours slot 0 of arm and leg and slot 4 of the head, with the same table.
		Ponta = PlayerPrefs.GetInt("Pontas");
			
		if (Ponta == 1)
		{
			Braco.renderer.materials[0].color = Color.black;	
			Perna.renderer.materials[0].color = Color.black;	
			Cabeca.renderer.materials[4].color = Color.black;
		}
		
		else if (Ponta == 2)
		{
			Braco.renderer.materials[0].color = Color.blue;
			Perna.renderer.materials[0].color = Color.blue;	
			Cabeca.renderer.materials[4].color = Color.blue;
		}
		
		else if (Ponta == 3)
		{
			Braco.renderer.materials[0].color = Color.cyan;	
			Perna.renderer.materials[0].color = Color.cyan;	
			Cabeca.renderer.materials[4].color = Color.cyan;	
		}
		
		else if (Ponta == 4)
		{
			Braco.renderer.materials[0].color = Color.gray;	
			Perna.renderer.materials[0].color = Color.gray;	
			Cabeca.renderer.materials[4].color = Color.gray;	
		}
		
		else if (Ponta == 5)
		{
			Braco.renderer.materials[0].color = Color.green;	
			Perna.renderer.materials[0].color = Color.green;	
			Cabeca.renderer.materials[4].color = Color.green;	
		}
		
		else if (Ponta == 6)
		{
			Braco.renderer.materials[0].color = Color.red;	
			Perna.renderer.materials[0].color = Color.red;	
			Cabeca.renderer.materials[4].color = Color.red;	
		}
		
		else if (Ponta == 7)
		{
			Braco.renderer.materials[0].color = Color.magenta;	
			Perna.renderer.materials[0].color = Color.magenta;	
			Cabeca.renderer.materials[4].color = Color.magenta;	
		}
		
		else if (Ponta == 8)
		{
			Braco.renderer.materials[0].color = Color.white;	
			Perna.renderer.materials[0].color = Color.white;	
			Cabeca.renderer.materials[4].color = Color.white;	
		}
		
		else if (Ponta == 9)
		{
			Braco.renderer.materials[0].color = Color.yellow;	
			Perna.renderer.materials[0].color = Color.yellow;	
			Cabeca.renderer.materials[4].color = Color.yellow;	
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the editor object re-applies colours each frame; other objects pick up changes only
		// through Start, on their next load.
		if(transform.name == "EditHero")
		{
		Head = PlayerPrefs.GetInt("Head");
			
		if (Head == 1)
		{
			Cabeca.renderer.materials[1].color = Color.black;
			// The button swatch shows the same colour as the part it controls.
			ButaoHead.color = Color.black;
		}
		else if (Head == 2)
		{
			Cabeca.renderer.materials[1].color = Color.blue;
			ButaoHead.color = Color.blue;
		}
		else if (Head == 3)
		{
			Cabeca.renderer.materials[1].color = Color.cyan;
			ButaoHead.color = Color.cyan;
		}
		else if (Head == 4)
		{
			Cabeca.renderer.materials[1].color = Color.gray;
			ButaoHead.color = Color.gray;
		}
		else if (Head == 5)
		{
			Cabeca.renderer.materials[1].color = Color.green;
			ButaoHead.color = Color.green;
		}
		else if (Head == 6)
		{
			Cabeca.renderer.materials[1].color = Color.red;
			ButaoHead.color = Color.red;
		}
		else if (Head == 7)
		{
			Cabeca.renderer.materials[1].color = Color.magenta;
			ButaoHead.color = Color.magenta;
		}
		else if (Head == 8)
		{
			Cabeca.renderer.materials[1].color = Color.white;
			ButaoHead.color = Color.white;
		}
		else if (Head == 9)
		{
			Cabeca.renderer.materials[1].color = Color.yellow;
			ButaoHead.color = Color.yellow;
		}
		
		Liga = PlayerPrefs.GetInt("ABP");
			
		if (Liga == 1)
		{
			Braco.renderer.materials[1].color = Color.black;	
			Perna.renderer.materials[1].color = Color.black;	
			Cabeca.renderer.materials[3].color = Color.black;
			ButaoLiga.color = Color.black;
		}
		
		else if (Liga == 2)
		{
			Braco.renderer.materials[1].color = Color.blue;
			Perna.renderer.materials[1].color = Color.blue;	
			Cabeca.renderer.materials[3].color = Color.blue;
			ButaoLiga.color = Color.blue;
		}
		
		else if (Liga == 3)
		{
			Braco.renderer.materials[1].color = Color.cyan;	
			Perna.renderer.materials[1].color = Color.cyan;	
			Cabeca.renderer.materials[3].color = Color.cyan;
			ButaoLiga.color = Color.cyan;
		}
		
		else if (Liga == 4)
		{
			Braco.renderer.materials[1].color = Color.gray;	
			Perna.renderer.materials[1].color = Color.gray;	
			Cabeca.renderer.materials[3].color = Color.gray;
			ButaoLiga.color = Color.gray;
		}
		
		else if (Liga == 5)
		{
			Braco.renderer.materials[1].color = Color.green;	
			Perna.renderer.materials[1].color = Color.green;	
			Cabeca.renderer.materials[3].color = Color.green;
			ButaoLiga.color = Color.green;
		}
		
		else if (Liga == 6)
		{
			Braco.renderer.materials[1].color = Color.red;	
			Perna.renderer.materials[1].color = Color.red;	
			Cabeca.renderer.materials[3].color = Color.red;
			ButaoLiga.color = Color.red;
		}
		
		else if (Liga == 7)
		{
			Braco.renderer.materials[1].color = Color.magenta;	
			Perna.renderer.materials[1].color = Color.magenta;	
			Cabeca.renderer.materials[3].color = Color.magenta;	
			ButaoLiga.color = Color.magenta;
		}
		
		else if (Liga == 8)
		{
			Braco.renderer.materials[1].color = Color.white;	
			Perna.renderer.materials[1].color = Color.white;	
			Cabeca.renderer.materials[3].color = Color.white;	
			ButaoLiga.color = Color.white;
		}
		
		else if (Liga == 9)
		{
			Braco.renderer.materials[1].color = Color.yellow;	
			Perna.renderer.materials[1].color = Color.yellow;	
			Cabeca.renderer.materials[3].color = Color.yellow;	
			ButaoLiga.color = Color.yellow;
		}
	
		Ponta = PlayerPrefs.GetInt("Pontas");
			
		if (Ponta == 1)
		{
			Braco.renderer.materials[0].color = Color.black;	
			Perna.renderer.materials[0].color = Color.black;	
			Cabeca.renderer.materials[4].color = Color.black;
			ButaoPonta.color = Color.black;
		}
		
		else if (Ponta == 2)
		{
			Braco.renderer.materials[0].color = Color.blue;
			Perna.renderer.materials[0].color = Color.blue;	
			Cabeca.renderer.materials[4].color = Color.blue;
			ButaoPonta.color = Color.blue;
		}
		
		else if (Ponta == 3)
		{
			Braco.renderer.materials[0].color = Color.cyan;	
			Perna.renderer.materials[0].color = Color.cyan;	
			Cabeca.renderer.materials[4].color = Color.cyan;	
			ButaoPonta.color = Color.cyan;
		}
		
		else if (Ponta == 4)
		{
			Braco.renderer.materials[0].color = Color.gray;	
			Perna.renderer.materials[0].color = Color.gray;	
			Cabeca.renderer.materials[4].color = Color.gray;	
			ButaoPonta.color = Color.gray;
		}
		
		else if (Ponta == 5)
		{
			Braco.renderer.materials[0].color = Color.green;	
			Perna.renderer.materials[0].color = Color.green;	
			Cabeca.renderer.materials[4].color = Color.green;	
			ButaoPonta.color = Color.green;
		}
		
		else if (Ponta == 6)
		{
			Braco.renderer.materials[0].color = Color.red;	
			Perna.renderer.materials[0].color = Color.red;	
			Cabeca.renderer.materials[4].color = Color.red;	
			ButaoPonta.color = Color.red;
		}
		
		else if (Ponta == 7)
		{
			Braco.renderer.materials[0].color = Color.magenta;	
			Perna.renderer.materials[0].color = Color.magenta;	
			Cabeca.renderer.materials[4].color = Color.magenta;	
			ButaoPonta.color = Color.magenta;
		}
		
		else if (Ponta == 8)
		{
			Braco.renderer.materials[0].color = Color.white;	
			Perna.renderer.materials[0].color = Color.white;	
			Cabeca.renderer.materials[4].color = Color.white;	
			ButaoPonta.color = Color.white;
		}
		
		else if (Ponta == 9)
		{
			Braco.renderer.materials[0].color = Color.yellow;	
			Perna.renderer.materials[0].color = Color.yellow;	
			Cabeca.renderer.materials[4].color = Color.yellow;	
			ButaoPonta.color = Color.yellow;
		}
		}
		}
		
	public void HeadP()
	{
		// Worked wrap: 9 becomes 10 and is reset to 1; an unset key reads 0 and becomes 1.
		PlayerPrefs.SetInt("Head",PlayerPrefs.GetInt("Head")+1);
		audio.Play();
		if( PlayerPrefs.GetInt("Head")> 9 )
		{
			PlayerPrefs.SetInt("Head",1);
		}
	}
	
	public void HeadN()
	{
		// Worked wrap: 1 becomes 0 and is reset to 9; an unset key reads 0, becomes -1, then 9.
		PlayerPrefs.SetInt("Head",PlayerPrefs.GetInt("Head")-1);
		audio.Play();
		if( PlayerPrefs.GetInt("Head")< 1 )
		{
			PlayerPrefs.SetInt("Head",9);
		}
	}
	
	/// <summary>
	/// Same wrap as HeadP, applied to the tips key.
	/// </summary>
	public void Pontasp()
	{
		PlayerPrefs.SetInt("Pontas",PlayerPrefs.GetInt("Pontas")+1);
		audio.Play();
		if( PlayerPrefs.GetInt("Pontas")> 9 )
		{
			PlayerPrefs.SetInt("Pontas",1);
		}
	}
	
	/// <summary>
	/// Same wrap as HeadN, applied to the tips key.
	/// </summary>
	public void Pontasn()
	{
		PlayerPrefs.SetInt("Pontas",PlayerPrefs.GetInt("Pontas")-1);
		audio.Play();
		if( PlayerPrefs.GetInt("Pontas")< 1 )
		{
			PlayerPrefs.SetInt("Pontas",9);
		}
	}
	
	/// <summary>
	/// Same wrap as HeadP, applied to the shared arm, leg and head-band key.
	/// </summary>
	public void ABPp()
	{
		PlayerPrefs.SetInt("ABP",PlayerPrefs.GetInt("ABP")+1);
		audio.Play();
		if( PlayerPrefs.GetInt("ABP")> 9 )
		{
			PlayerPrefs.SetInt("ABP",1);
		}
	}
	
	/// <summary>
	/// Same wrap as HeadN, applied to the shared arm, leg and head-band key.
	/// </summary>
	public void ABPn()
	{
		PlayerPrefs.SetInt("ABP",PlayerPrefs.GetInt("ABP")-1);
		audio.Play();
		if( PlayerPrefs.GetInt("ABP")< 1 )
		{
			PlayerPrefs.SetInt("ABP",9);
		}
	}
	
	public void Avancar()
	{
		audio.Play();
		// The prefs are written before LoadLevel, so Controle.Start in the new scene saves 0 as
		// its restore score.
		PlayerPrefs.SetString("Level","Level1");
		PlayerPrefs.SetInt("Pontuacao",0);
		// With one life, Controle's first death takes the Vida above zero branch down to 0, and
		// the next death reaches the game-over branch.
		PlayerPrefs.SetInt("Vida",1);
		// Clears the static clock fields so the timer starts from zero in the new run.
		Statiscas.segundos=0;
		Statiscas.Dsegundos=0;
		Statiscas.Minutos=0;
		Statiscas.Deminutos=0;
		Application.LoadLevel("Level1");
	}
	
	public void Voltar()
	{
		audio.Play();
		Application.LoadLevel("Menu");
	}
}
