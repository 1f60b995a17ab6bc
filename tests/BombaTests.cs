/*
 * Drives the hero's bombs in a scene built by Cena: Heroi makes the hero, Plantador plants,
 * Engine.Step and Engine.Run push time forward, and the tests then count tagged objects and read
 * positions to check the fuse, the blast arms, the sound clip and the pickups. A short Step always
 * comes before the first call on the hero, so its start-up has run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BombaTests : Cena
{
	[Fact]
	public void J2_BombaDoHeroiExplode()
	{
		var heroi = Heroi(0, 0);
		Engine.Step(1f / 60);
		heroi.Plantador();
		// The second call adds no bomb while the first is down, and VeriPlan stays true until the
		// blast.
		heroi.Plantador();
		var bomba = GameObject.FindGameObjectsWithTag("Bomba");
		Assert.Single(bomba);
		Assert.Equal(new Vector3(0, -0.5f, 0), bomba[0].transform.position);
		heroi.DBaixo();
		// The fuse is still running at 2.9 s and has ended by 3.1 s.
		Engine.Run(2.9f);
		Assert.Equal(0, Contar("Som"));
		Assert.True(heroi.VeriPlan);

		Engine.Run(0.2f);
		Assert.Equal(0, Contar("Bomba"));
		var som = GameObject.FindGameObjectsWithTag("Som")[0].GetComponent<AudioSource>();
		Assert.Equal("BomM", som.clip.name);
		Assert.True(som.isPlaying);
		var segmentos = Segmentos();
		// Four arms of four segments each; the outermost segments lie 4.5 from the bomb on each
		// axis.
		Assert.Equal(16, segmentos.Count);
		Assert.Equal(4.5f, segmentos.Max(p => p.x));
		Assert.Equal(-4.5f, segmentos.Min(p => p.x));
		Assert.Equal(4.5f, segmentos.Max(p => p.z));
		Assert.Equal(-4.5f, segmentos.Min(p => p.z));
		Assert.False(heroi.VeriPlan);
		Assert.False(heroi == null);
		Engine.Run(0.5f);
		Assert.Empty(Segmentos());
	}

	[Fact]
	public void BombaTNTAlcancaQuatroEOBracoParaNaParede()
	{
		var heroi = Heroi(0, 0);
		heroi.TNTGet = true;
		// With TNT the +x arm reaches 7.5, and this wall at z 3 stops the +z arm at 1.5.
		Objeto("Parede", 0, 3);
		Engine.Step(1f / 60);
		heroi.Plantador();
		// Moved far away so the hero is out of the arms.
		heroi.transform.position = new Vector3(9, 0, 9);
		Engine.Run(3.2f);
		Assert.Equal("BomL", GameObject.FindGameObjectsWithTag("Som")[0].GetComponent<AudioSource>().clip.name);
		var segmentos = Segmentos();
		Assert.Equal(7.5f, segmentos.Max(p => p.x));
		Assert.Equal(-7.5f, segmentos.Min(p => p.z));
		Assert.Equal(1.5f, segmentos.Max(p => p.z));
	}

	[Fact]
	public void J3_ApanhadosDoHeroiEATeia()
	{
		var heroi = Heroi(0, 0);
		heroi.LancaBloco = Engine.Prefab("Bloco");
		heroi.LancaBloco.tag = "Bloco";
		heroi.LancaBloco.transform.position = new Vector3(0, 2, 0);
		heroi.ButaoBomb = new GameObject("ButaoBomb");
		heroi.ButaoLancaBloco = new GameObject("ButaoLancaBloco");
		foreach (var botao in new[] { heroi.ButaoBomb, heroi.ButaoLancaBloco })
		{
			botao.AddComponent<Button>();
			botao.AddComponent<Image>();
		}
		var andando = heroi.GetComponentInChildren<Animation>()["Andando"];
		Objeto("Energia", 0.5f, 0, "Energia");
		Objeto("TNT", 0, 0.5f, "BombPlandTNT");
		Objeto("LancaBloco", -0.5f, 0, "LancaBlocoD");
		Engine.Step(1f / 60);
		// Energia doubles both the hero's speed and its walk animation, and TNT sets TNTGet and
		// swaps which button is live; the pickups are gone one step later.
		Assert.Equal(9f, heroi.Velocidade);
		Assert.Equal(2f, andando.speed);
		Assert.True(heroi.GetComponent<AudioSource>().isPlaying);
		Assert.True(heroi.TNTGet);
		Assert.False(heroi.ButaoBomb.GetComponent<Button>().enabled);
		Assert.True(heroi.ButaoLancaBloco.GetComponent<Image>().enabled);
		Engine.Step(1f / 60);
		Assert.Equal(0, Contar("Energia") + Contar("BombPlandTNT") + Contar("LancaBlocoD"));

		heroi.Construtor();
		Assert.Equal(new Vector3(0, 2, 0), GameObject.FindGameObjectsWithTag("Bloco")[0].transform.position);
		Assert.True(heroi.ButaoBomb.GetComponent<Image>().enabled);
		Assert.False(heroi.ButaoLancaBloco.GetComponent<Button>().enabled);
		heroi.Plantador();
		Assert.Equal(1, Contar("BombaTNT"));
		heroi.transform.position = new Vector3(9, 0, 9);

		var teia = Objeto("Teia", 9, 9.5f, "Teia");
		Engine.Step(1f / 60);
		heroi.DDireita();
		// The web holds the hero in place with its walk animation stopped for about ten seconds;
		// after that, speed and animation go back and the web is gone.
		Engine.Run(9.9f);
		Assert.Equal(9, heroi.transform.position.x, 0.001);
		Assert.Equal(0f, andando.speed);
		Engine.Run(0.2f);
		Assert.Equal(4.5f, heroi.Velocidade);
		Assert.Equal(1f, andando.speed);
		Assert.True(teia == null);
	}
}
