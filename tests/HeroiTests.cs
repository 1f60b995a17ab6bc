/*
 * Checks the hero's movement and death: the direction buttons move it at about 4.5 units a second
 * and turn it to face the way it goes, and Nula stops it. An enemy on its square destroys it,
 * after which the level either reloads with one life less or ends in FimGame.
 */
using UnityEngine;
using Xunit;

public class HeroiTests : Cena
{
	[Fact]
	public void J1_HeroiAndaComOsBotoesDeDirecao()
	{
		var heroi = Heroi(0, 0);
		var animacao = heroi.GetComponentInChildren<Animation>();
		Engine.Step(1f / 60);

		heroi.DDireita();
		Engine.Run(1);
		Assert.Equal(4.5, heroi.transform.position.x, 0.1);
		Assert.Equal(90f, heroi.transform.eulerAngles.y);
		Assert.True(animacao.IsPlaying("Andando"));

		heroi.Nula();
		heroi.DCima();
		Engine.Run(1);
		Assert.Equal(4.5, heroi.transform.position.z, 0.1);
		Assert.Equal(0f, heroi.transform.eulerAngles.y);

		heroi.Nula();
		var parado = heroi.transform.position;
		Engine.Run(1);
		Assert.Equal(parado, heroi.transform.position);
		Assert.True(animacao.IsPlaying("Parado"));
		// The static Controle.Hero keeps the hero's position.
		Assert.Equal(parado, Controle.Hero);
	}

	[Fact]
	public void J4_HeroiPerdeUmaVidaOuOJogo()
	{
		foreach (int vidas in new[] { 1, 0 })
		{
			Engine.Reset();
			PlayerPrefs.DeleteAll();
			Application.LoadLevel("Level1");
			PlayerPrefs.SetString("Idioma", "Portugues");
			PlayerPrefs.SetInt("Vida", vidas);
			PlayerPrefs.SetInt("Pontuacao", 100);
			var nivel = new GameObject("Statiscas").AddComponent<Statiscas>();
			var heroi = Heroi(0, 0);
			Engine.Step(1f / 60);
			Assert.False(heroi.PlayerDeah.enabled);
			// The score is raised after start; a reload puts back the 100 it held then.
			PlayerPrefs.SetInt("Pontuacao", 150);

			Objeto("Aranha", 0.5f, 0, "Enemys");
			Engine.Run(0.1f);
			Assert.True(heroi == null);
			Assert.True(heroi.PlayerDeah.enabled);
			// The level object lasts just under three seconds before the scene changes.
			Engine.Run(2.8f);
			Assert.False(nivel == null);
			Engine.Run(0.2f);
			Assert.True(nivel == null);
			if (vidas == 1)
			{
				Assert.Equal(0, PlayerPrefs.GetInt("Vida"));
				Assert.Equal(100, PlayerPrefs.GetInt("Pontuacao"));
				Assert.Equal("Level1", Application.loadedLevelName);
			}
			else
			{
				Assert.Equal(1, PlayerPrefs.GetInt("GameOvers"));
				Assert.Equal("FimGame", Application.loadedLevelName);
			}
		}

		// A level with no death image: one life less, once, and the hero gone.
		Engine.Reset();
		PlayerPrefs.SetInt("Vida", 2);
		var semImagem = Heroi(0, 0);
		// With no death image, the hero still loses a life, exactly once.
		semImagem.PlayerDeah = null;
		Objeto("Aranha", 0.5f, 0, "Enemys");
		Engine.Run(0.1f);
		Assert.True(semImagem == null);
		Assert.Equal(1, PlayerPrefs.GetInt("Vida"));
	}
}
