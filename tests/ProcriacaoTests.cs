/*
 * Tests that enemies and plants multiply over simulated time: a spider lays an egg that hatches, a
 * fish copies itself, an eye spawns a copy of a template, an egg hit by an explosion never
 * hatches, and a seed grows a plant that spreads. Each test builds objects with components,
 * advances the engine with Run or Step, then counts the results.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProcriacaoTests : Cena
{
	/// <summary>
	/// The name must match exactly, so a copy is only counted under the name it actually gets, such
	/// as "Normal(Clone)".
	/// </summary>
	static GameObject[] Chamados(string nome)
	{
		return GameObject.FindGameObjectsWithTag("Enemys").Where(o => o.name == nome).ToArray();
	}

	[Fact]
	public void J9_InimigosSeMultiplicam()
	{
		var aranha = Inimigo("Aranha", -8, -8, 0);
		var ovo = aranha.gameObject.AddComponent<InstOvo>();
		ovo.TempoOvo = 1;
		ovo.Ovo = Engine.Prefab("Ovo");
		ovo.Ovo.AddComponent<BoxCollider>();
		ovo.Ovo.AddComponent<InstMons>().TempoQuebraOvo = 2;
		ovo.Ovo.tag = "Ovo";

		var peixe = Inimigo("Peixe", 0, -8, 3);
		peixe.PontosMob = 100;
		peixe.gameObject.AddComponent<PeixeEvol>().Tempo = 1;

		var olho = Inimigo("Olho", 8, -8, 0);
		var procriador = olho.gameObject.AddComponent<OlhoProcriador>();
		procriador.Normal = Inimigo("Normal", 0, 0, 1, true).gameObject;
		procriador.Normal.GetComponent<Movimento>().enabled = false;

		// 1.1 s is just past both one-second timers, TempoOvo and Tempo.
		Engine.Run(1.1f);
		// It hunts as it clones, running at 6: the copy walks one step over its walk.
		peixe.Cacando = true;
		Objeto("Cruzamento", -8, -8, "Rotacionador");
		Objeto("Cruzamento", 0, peixe.transform.position.z, "Rotacionador");
		Engine.Step(1f / 60);
		Assert.Equal(new Vector3(-8, 0, -8), GameObject.FindGameObjectsWithTag("Ovo")[0].transform.position);
		var copia = Chamados("Peixe").Single(o => o != peixe.gameObject).GetComponent<Movimento>();
		Assert.Equal(4f, copia.andar);
		// The copy has twice the original's 100 points.
		Assert.Equal(200, copia.PontosMob);
		// The egg appeared at about 1.1 s with TempoQuebraOvo 2, so it hatches near 3.1 s: at 3.02
		// s nothing has hatched, and by 3.22 s it has.
		Engine.Run(1.9f);
		Assert.Single(Chamados("Aranha"));
		Engine.Run(0.2f);
		Assert.Equal(2, Chamados("Aranha").Length);
		Assert.Equal(0, Contar("Ovo"));
		Assert.Equal(2, Chamados("Peixe").Length);

		olho.RX = 8;
		olho.RZ = -7;
		Engine.Run(17);
		Objeto("Cruzamento", 8, -8, "Rotacionador");
		Engine.Step(1f / 60);
		// The template's Movimento was disabled, so the copy must switch it back on and sit at the
		// eye's position.
		var normal = Chamados("Normal(Clone)").Single().GetComponent<Movimento>();
		Assert.True(normal.enabled);
		Assert.Equal(-8f, normal.RZ);
		Assert.Equal(olho.transform.position, normal.transform.position);
	}

	[Fact]
	public void OvoQuebradoPelaExplosaoNaoChoca()
	{
		var aranha = Inimigo("Aranha", 0, 0, 0);
		var ovo = Engine.Prefab("Ovo");
		ovo.AddComponent<BoxCollider>();
		var mons = ovo.AddComponent<InstMons>();
		mons.MonsterIns = aranha.gameObject;
		mons.TempoQuebraOvo = 2;
		Object.Instantiate(ovo, new Vector3(6, 0, 6), Quaternion.identity);
		Objeto("Explosao", 6, 6.5f, "ExplosaoA");
		// Without the explosion the egg would hatch at 2 s, well inside these 3 s.
		Engine.Run(3);
		Assert.Single(Chamados("Aranha"));
	}

	[Fact]
	public void J10_PlantasCarnivorasSeEspalham()
	{
		// A fixed seed makes the direction of the spread repeatable.
		Random.seed = 2;
		var planta = Engine.Prefab("Planta");
		planta.tag = "Planta";
		planta.AddComponent<BoxCollider>();
		planta.AddComponent<Pcarnivora>();
		var script = planta.AddComponent<PlantaCarnivorasScript>();
		script.Planta = planta;
		script.aumento = script.aumentoz = 2;
		var bolota = new GameObject("Bolota").AddComponent<BolotaArm>();
		bolota.transform.position = new Vector3(0, 3, 0);
		bolota.PCarnivora = planta;
		bolota.TimeP = 10;

		Engine.Run(10.1f);
		var primeira = GameObject.FindGameObjectsWithTag("Planta").Single();
		Assert.Equal(new Vector3(0, 0, 0), primeira.transform.position);
		Engine.Run(5);
		var plantas = GameObject.FindGameObjectsWithTag("Planta");
		Assert.Equal(2, plantas.Length);
		// The gap of 2 matches aumento and aumentoz.
		Assert.Equal(2, Vector3.Distance(plantas[0].transform.position, plantas[1].transform.position), 0.001);
		var p = plantas[1].transform.position;
		Assert.True(p.x == 0 || p.z == 0);

		Objeto("Parede", p.x, p.z + 0.5f);
		Objeto("Explosao", 0.5f, 0, "ExplosaoA");
		Engine.Step(1f / 60);
		Assert.Equal(0, Contar("Planta"));
	}
}
