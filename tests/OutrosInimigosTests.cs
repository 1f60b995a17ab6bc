/*
 * Exercises the other movers: the ghost (MovimentoGhost), the computer bomber (MovimentoMan), and
 * the tracker that follows the hero through a marker (Pista, Rastreadorr) alongside a plain
 * follower (Seguir). Helpers set each one on a lane through RX and RZ. The tests place junctions
 * (tag Rotacionador), walls, pickups and Redutor objects near them, then check heading, speed,
 * hunting state and position.
 */
using UnityEngine;
using Xunit;

public class OutrosInimigosTests : Cena
{
	/// <summary>
	/// A ghost on its lane at speed 2, with the given heading.
	/// </summary>
	static MovimentoGhost Fantasma(float x, float z, float rotacao)
	{
		var fantasma = Objeto("Ghost", x, z).AddComponent<MovimentoGhost>();
		fantasma.andar = 2;
		fantasma.Rotacao = rotacao;
		fantasma.RX = x;
		fantasma.RZ = z;
		return fantasma;
	}

	/// <summary>
	/// A Redutor placed at the exact position, y included.
	/// </summary>
	static GameObject Redutor(string nome, Vector3 posicao)
	{
		var redutor = Objeto(nome, posicao.x, posicao.z, "Redutor");
		redutor.transform.position = posicao;
		return redutor;
	}

	[Fact]
	public void J11_Fantasma()
	{
		var fantasma = Fantasma(0.3f, -4, 0);
		fantasma.RX = 0;
		Objeto("Canto", 0, -2, "Rotacionador");
		// The first step pulls x 0.3 onto the lane at x 0.
		Engine.Step(1f / 60);
		Assert.Equal(0f, fantasma.transform.position.x);
		Assert.StartsWith("Ghost", fantasma.name);
		Engine.Run(0.6f);
		Assert.Equal(180f, fantasma.Rotacao);

		// Hunting doubles the speed to 4. A Redutor named just Ghost leaves the hunt on; one
		// carrying the ghost's own full name ends it, is used up, sets the lane to z -6 and brings
		// the speed back to 2.
		fantasma.Cacando = 1;
		Engine.Run(0.5f);
		Assert.Equal(4f, fantasma.andar);
		Redutor("Ghost", fantasma.transform.position);
		Engine.Step(1f / 60);
		Assert.Equal(1, fantasma.Cacando);
		var redutor = Redutor(fantasma.name, fantasma.transform.position);
		Engine.Run(0.1f);
		Assert.Equal(0, fantasma.Cacando);
		Assert.True(redutor == null);
		Assert.Equal(-6f, fantasma.RZ);
		Assert.Equal(2f, fantasma.andar);

		// Near the -z edge the ghost turns to heading 0 and ends up about two units further in.
		fantasma.transform.position = new Vector3(0, 0, -14.9f);
		Engine.Run(0.1f);
		Assert.Equal(0f, fantasma.Rotacao);
		Assert.Equal(-12.9, fantasma.transform.position.z, 0.3);

		// Hunting along z past x = 15, it turns back in along x.
		fantasma.Cacando = 1;
		fantasma.transform.position = new Vector3(15.5f, 0, 2);
		Engine.Run(0.5f);
		Assert.Equal(270f, fantasma.Rotacao);
		Assert.True(fantasma.transform.position.x < 13.5f);
	}

	[Fact]
	public void FantasmaNoCruzamentoEFimDaCacada()
	{
		// For twelve seeds, the junction never turns it to heading 0, and it snaps onto the
		// junction's place.
		for (int semente = 0; semente < 12; semente++)
		{
			Engine.Reset();
			Random.seed = semente;
			var fantasma = Fantasma(2.5f, 6, 90);
			fantasma.andar = 0;
			Objeto("Rotacionadores0G", 2, 6.5f, "Rotacionador");
			Engine.Step(1f / 60);
			Assert.NotEqual(0f, fantasma.Rotacao);
			Assert.Equal(new Vector3(2, 0, 6.5f), fantasma.transform.position);
		}

		// A type-2 hunt ends on the x band: x -5.3 gives the lane -6.
		Engine.Reset();
		var tipo2 = Fantasma(-5.3f, 3, 0);
		Engine.Step(1f / 60);
		tipo2.Cacando = 2;
		tipo2.Reduzir = true;
		Engine.Step(1f / 60);
		Assert.Equal(-6f, tipo2.RX);
		Assert.Equal(0, tipo2.Cacando);
	}

	static MovimentoMan Bomber(string nome, float x, float z)
	{
		var o = Objeto(nome, x, z);
		o.AddComponent<Animation>();
		o.AddComponent<AudioSource>();
		var bomber = o.AddComponent<MovimentoMan>();
		bomber.andar = 2;
		bomber.RX = x;
		bomber.BombPlan = Bomba("Bomba", false);
		bomber.BombPlanTNT = Bomba("BombaTNT", true);
		return bomber;
	}

	[Fact]
	public void J12_BomberDoComputador()
	{
		// The ParedeRedu wall turns the bomber back to 180 and it plants a bomb at y -0.5, like
		// the hero's; the second bomber stands on a TNT pickup and plants a TNT bomb.
		var bomber = Bomber("Bomber", 0, -4);
		var parede = Objeto("ParedeBloqueio", 0, -2, "ParedeRedu");
		var outro = Bomber("Bomber2", 6, -4);
		Objeto("TNT", 6, -4, "BombPlandTNT");
		Redutor("Bomber2", new Vector3(6, 0, -3));
		Engine.Run(1);
		Assert.Equal(180f, bomber.Rotacao);
		Assert.Equal(-0.5f, GameObject.FindGameObjectsWithTag("Bomba")[0].transform.position.y);
		Assert.Equal(180f, outro.Rotacao);
		Assert.Equal(1, Contar("BombaTNT"));

		// Energia raises the bomber's speed to 4, and a blast on the other bomber destroys it.
		Objeto("Energia", 0, bomber.transform.position.z, "Energia");
		Objeto("Explosao", 6, outro.transform.position.z, "Explosao");
		Engine.Step(1f / 60);
		Assert.Equal(4f, bomber.andar);
		Assert.True(outro == null);
		// A second Energia keeps the run speed.
		Objeto("Energia", 0, bomber.transform.position.z, "Energia");
		Engine.Step(1f / 60);
		Assert.Equal(4f, bomber.andar);
	}

	[Fact]
	public void BomberPlantaDeNovoEMorreNaExplosaoDoHeroi()
	{
		var bomber = Bomber("Bomber", 0, 0);
		Objeto("ParedeBloqueio", 0, 2, "ParedeRedu");
		Objeto("ParedeBloqueio", 0, -6, "ParedeRedu");
		var heroi = Heroi(1.5f, -4);
		Engine.Run(1.5f);
		heroi.Plantador();
		heroi.transform.position = new Vector3(9, 0, 9);
		// Its first bomb went off behind it; at the far wall it plants again, beside the hero's.
		Engine.Run(2.8f);
		Assert.Equal(2, Contar("Bomba"));
		Assert.Equal(0f, bomber.Rotacao);
		// The hero's bomb goes off: its -x arm crosses the lane ahead of the bomber.
		Engine.Run(0.6f);
		Assert.True(bomber == null);
	}

	[Fact]
	public void BomberViraNoCruzamentoDUmaVezSimOutraNao()
	{
		// With seed 4, the first pass keeps heading 0 and renames the junction to RotacionadoresA.
		// After the bomber spends a while away the name goes back, and the next pass turns it.
		Random.seed = 4;
		var bomber = Bomber("Bomber", 6, 6);
		bomber.andar = 0;
		var cruzamento = Objeto("RotacionadoresD", 6, 6, "Rotacionador");
		Engine.Step(1f / 60);
		Assert.Equal("RotacionadoresA", cruzamento.name);
		Assert.Equal(0f, bomber.Rotacao);

		cruzamento.transform.position = new Vector3(0, 0, 0);
		Engine.Run(1.1f);
		cruzamento.transform.position = new Vector3(6, 0, 6);
		Engine.Step(1f / 60);
		Assert.Equal("RotacionadoresD", cruzamento.name);
		Assert.NotEqual(0f, bomber.Rotacao);
	}

	[Fact]
	public void J14_Rastreador()
	{
		var heroi = Objeto("Man", 6, 0, "Man");
		heroi.AddComponent<Passos>();
		var rastreador = Objeto("Rastreador", 0, 0, "Enemys");
		var agente = rastreador.AddComponent<NavMeshAgent>();
		agente.speed = 2;
		var pista = rastreador.AddComponent<Pista>();
		pista.Rastreador = Engine.Prefab("Rastro");
		pista.Rastreador.tag = "Rastreador";
		pista.Rastreador.AddComponent<BoxCollider>();
		pista.Rastreador.AddComponent<Rastreadorr>().Hero = heroi.transform;
		var seguidor = Objeto("Seguidor", -6, 0).AddComponent<Seguir>();
		seguidor.gameObject.AddComponent<NavMeshAgent>().speed = 1;
		seguidor.SeguirHero = heroi.transform;

		// The marker appears on the hero with the tracker's name; the tracker at agent speed 2 and
		// the follower at speed 1 each cover about their speed in one second.
		Engine.Run(1);
		var rastro = pista.Rastro.GetComponent<Rastreadorr>();
		Assert.Equal(rastreador.name, rastro.name);
		Assert.Equal(new Vector3(6, 0, 0), rastro.transform.position);
		Assert.Equal(2, rastreador.transform.position.x, 0.1);
		Assert.Equal(-5, seguidor.transform.position.x, 0.1);
		// Correr 1 doubles the agent speed to 4.
		rastro.Correr = 1;
		Engine.Run(0.5f);
		Assert.Equal(4f, agente.speed);
		Assert.Equal(4, rastreador.transform.position.x, 0.1);

		// The tracker reaches the marker and stands still there: the marker goes home.
		rastro.Correr = 0;
		Engine.Run(1.5f);
		Assert.Equal(1, rastro.testini);
		Assert.Equal(new Vector3(0, 0, 0), rastro.transform.position);
		// Back home, the marker steps to where the tracker stood at the last contact.
		Engine.Run(3);
		Assert.Equal(5, rastro.transform.position.x, 0.1);
		Assert.Equal(heroi.transform, rastro.Hero);
	}
}
