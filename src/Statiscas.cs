using UnityEngine;
using System.Collections;

/// <summary>
/// The level's statistics, on one object of each level: the enemy count, the play clock in four
/// digits, and what follows the hero's death (VeriLifeHero 1: the level again; 2: game over).
/// </summary>
public class Statiscas : MonoBehaviour {

	public static int NumeroInimigos;
	public static int VeriLifeHero;
	// The clock runs on from level to level; Cores.Avancar zeroes it for a new game.
	public static int segundos;
	public static int Dsegundos;
	public static int Minutos;
	public static int Deminutos;
	bool VeriFim;

	void Start () {
		VeriLifeHero = 0;
		StartCoroutine(Relogio());
	}

	void Update () {
		NumeroInimigos = GameObject.FindGameObjectsWithTag("Enemys").Length;
		if(VeriLifeHero != 0 && VeriFim == false)
		{
			VeriFim = true;
			StartCoroutine(FimVida());
		}
	}

	/// <summary>
	/// Three seconds while the death image shows, then the level again, or the game-over screen.
	/// </summary>
	IEnumerator FimVida () {
		yield return new WaitForSeconds(3.0f);
		if(VeriLifeHero == 1)
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
		else
		{
			Application.LoadLevel("FimGame");
		}
	}

	IEnumerator Relogio () {
		while(true)
		{
			yield return new WaitForSeconds(1.0f);
			segundos++;
			if(segundos == 10)
			{
				segundos = 0;
				Dsegundos++;
			}
			if(Dsegundos == 6)
			{
				Dsegundos = 0;
				Minutos++;
			}
			if(Minutos == 10)
			{
				Minutos = 0;
				Deminutos++;
			}
		}
	}
}
