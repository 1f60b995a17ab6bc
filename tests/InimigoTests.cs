using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InimigoTests : Cena
{
	[Fact]
	public void J5_InimigoAndaNaGradeEViraNoCruzamento()
	{
		Random.seed = 3;
		var inimigo = Inimigo("Aranha", 0, -6);
		inimigo.transform.position = new Vector3(0.4f, 0, -6);
		Objeto("Cruzamento", 4, -2, "Rotacionador");
		Engine.Run(0.5f);
		Assert.Equal(0f, inimigo.transform.position.x);
		Assert.Equal(-5, inimigo.transform.position.z, 0.1);

		// The lane leads to the junction at (4, -2): it takes that lane and a heading of the four.
		inimigo.RX = 4;
		inimigo.transform.position = new Vector3(4, 0, -4);
		Engine.Run(1.5f);
		Assert.True(inimigo.VeriRan);
		Assert.Equal(-2f, inimigo.RZ);
		Assert.Equal(90f, inimigo.Rotacao);
		Assert.Equal(-2f, inimigo.transform.position.z);
		Assert.Equal(6, inimigo.transform.position.x, 0.1);
	}

	[Fact]
	public void MovimentoNaoSaiDaArena()
	{
		var inimigo = Inimigo("Aranha", 0, 13);
		Engine.Run(1);
		Assert.Equal(180f, inimigo.Rotacao);
		Assert.InRange(inimigo.transform.position.z, 13, 14.1f);

		// At the corner junction only 180 and 270 stay inside.
		for (int semente = 0; semente < 12; semente++)
		{
			Engine.Reset();
			Random.seed = semente;
			inimigo = Inimigo("Aranha", 14, 13.5f, 0);
			Objeto("Canto", 14, 14, "Rotacionador");
			Engine.Step(1f / 60);
			Assert.Contains(inimigo.Rotacao, new[] { 180f, 270f });
		}
	}

	[Fact]
	public void J6_InimigoVeECacaOHeroi()
	{
		var inimigo = Inimigo("Peixe", 0, -6);
		var modelo = new GameObject("PeixeModelo");
		modelo.AddComponent<Animation>();
		var velo = modelo.AddComponent<PeixeVelo>();
		modelo.transform.parent = inimigo.transform;
		var heroi = Heroi(0, 0);
		Engine.Run(1);
		Assert.True(inimigo.Cacando);
		Assert.Equal(4f, inimigo.andar);
		Assert.Equal(2f, modelo.GetComponent<Animation>()["Peixe"].speed);
		var redutores = GameObject.FindGameObjectsWithTag("Redutor");
		Assert.Single(redutores);
		Assert.Equal("Peixe", redutores[0].name);
		Assert.Equal(new Vector3(0, -2, 0), redutores[0].transform.position);

		heroi.DDireita();
		Engine.Run(2);
		Assert.False(inimigo.Cacando);
		Assert.Equal(0, Contar("Redutor"));
		Assert.Equal(1f, modelo.GetComponent<Animation>()["Peixe"].speed);
	}

	[Fact]
	public void RedutorSoAcabaACacadaDeQuemCaca()
	{
		var cacador = Inimigo("Peixe", 0, 0, 0);
		cacador.Cacando = true;
		var outro = Inimigo("Peixe", 6, 0, 0);
		// Copies share a name: two Redutors under the hunter, one under the other, which walks.
		Objeto("Peixe", 0, 0, "Redutor");
		Objeto("Peixe", 0, 0, "Redutor");
		Objeto("Peixe", 6, 0, "Redutor");
		Engine.Step(1f / 60);
		Assert.False(cacador.Cacando);
		Assert.False(outro.Cacando);
		Assert.Equal(2, Contar("Redutor"));
	}

	[Fact]
	public void J7_ExplosaoMataOInimigo()
	{
		PlayerPrefs.SetInt("Pontuacao", 10);
		var inimigo = Inimigo("Escorpiao", 0, 0, 0);
		inimigo.PontosMob = 200;
		inimigo.ObjBonus = Engine.Prefab("Energia");
		inimigo.ObjBonus.tag = "Energia";
		// A bomb 0.75 away: its four arms start there, and each reaches the enemy.
		Object.Instantiate(Bomba("Bomba", false), new Vector3(0.75f, -0.5f, 0), Quaternion.identity);
		Engine.Run(3.1f);
		Assert.True(inimigo == null);
		Assert.Equal(210, PlayerPrefs.GetInt("Pontuacao"));
		var bonus = GameObject.FindGameObjectsWithTag("Energia");
		Assert.Single(bonus);
		Assert.Equal(new Vector3(0, 0, 0), bonus[0].transform.position);
	}

	[Fact]
	public void J8_InimigoQueExplode()
	{
		var inimigo = Objeto("Bomber", 0, 0, "Enemys").AddComponent<ExplosaoEnemy>();
		inimigo.Direcoes = Bracos();
		// A second one, 3 away on the row: the first one's +x arm sets it off.
		var segundo = Objeto("Bomber", 3, 0, "Enemys").AddComponent<ExplosaoEnemy>();
		segundo.Direcoes = inimigo.Direcoes;
		// Man and a blast touch the first in one frame.
		Objeto("Man", 0.5f, 0, "Man");
		Objeto("Explosao", -0.5f, 0, "ExplosaoA");
		Engine.Run(0.2f);
		Assert.True(inimigo == null);
		Assert.True(segundo == null);
		Assert.Equal(2, Contar("Som"));
		var segmentos = Segmentos();
		foreach (var ponta in new[] { new Vector3(4.5f, -0.05f, 0), new Vector3(-4.5f, -0.05f, 0), new Vector3(0, -0.05f, 4.5f), new Vector3(0, -0.05f, -4.5f),
			new Vector3(7.5f, -0.05f, 0), new Vector3(-1.5f, -0.05f, 0), new Vector3(3, -0.05f, 4.5f), new Vector3(3, -0.05f, -4.5f) })
			Assert.Contains(ponta, segmentos);
		// Four segments an arm, each went off once, and the blast that touched the first.
		Assert.Equal(33, segmentos.Count);
	}

	[Fact]
	public void ContagemDeInimigosCorEEspinho()
	{
		new GameObject("Statiscas").AddComponent<Statiscas>();
		var cor = new GameObject("ColorCorrect").AddComponent<ColorCorrect>();
		cor.Imagem = cor.gameObject.AddComponent<Image>();
		var aranha = Inimigo("Aranha", 0, 0);
		aranha.gameObject.AddComponent<DobradorEspinho>();
		Engine.Step(1f / 60);
		Assert.Equal(1, Statiscas.NumeroInimigos);
		Assert.Equal(Color.green, cor.Imagem.color);
		Engine.Run(1.1f);
		Assert.Equal(Color.white, cor.Imagem.color);
		// The flash started a coroutine each frame until VeriE caught up: let them end.
		Engine.Run(1);

		Objeto("Espinho", 0, aranha.transform.position.z + 0.5f, "Espinho");
		Engine.Step(1f / 60);
		Assert.Equal(4f, aranha.andarIni);
		Assert.Equal(8f, aranha.Correr);

		Object.Destroy(aranha.gameObject);
		Engine.Run(0.1f);
		Assert.Equal(0, Statiscas.NumeroInimigos);
		Assert.Equal(Color.red, cor.Imagem.color);
		Engine.Run(1.1f);
		Assert.Equal(Color.white, cor.Imagem.color);
	}
}
