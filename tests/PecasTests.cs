/*
 * Checks the small pieces: moving stars and missiles, the ice shot, the test gun, and a set of
 * scripts that act on start or on contact (box settling, wall sensor, destroyer, hero marker, eye,
 * random colour). Objects are set well apart, each beside the one piece it should meet.
 */
using UnityEngine;
using Xunit;

public class PecasTests : Cena
{
	[Fact]
	public void J13_EstrelasEMisseis()
	{
		FPS.FramePS = 60;
		Objeto("Parede", 3, 0);
		var estrela = Objeto("Estrela", 0, 0).AddComponent<EstrelaAvanc>();
		estrela.andar = 4;
		estrela.RotacaoErd = 90;
		Objeto("Parede", 3, 6);
		var azul = Objeto("EstrelaAzul", 0, 6).AddComponent<EstrelaBlue>();
		azul.gameObject.AddComponent<Renderer>();
		azul.andar = 4;
		azul.RotacaoErd = 90;
		azul.Star = Engine.Prefab("LancEstrelha");
		var shuriken = Objeto("Shuriken", -6, -12).AddComponent<ArramesoShuri>();
		shuriken.Velocidade = 1;

		// Both stars meet the wall at x 3 and turn to 270; the plain one speeds up from 4 to 5,
		// and the blue one flashes red, then returns to blue.
		Engine.Run(0.55f);
		Assert.Equal(270f, estrela.RotacaoErd);
		Assert.Equal(5f, estrela.andar);
		Assert.Equal(270f, azul.RotacaoErd);
		Assert.Equal(Color.red, azul.GetComponent<Renderer>().material.color);
		Engine.Run(0.2f);
		Assert.Equal(Color.blue, azul.GetComponent<Renderer>().material.color);
		Assert.True(estrela.transform.position.x < 2);
		// The shuriken at speed 1 has gone from z -12 to about -9.1 after 2.9 s, and it is removed
		// soon after.
		Engine.Run(2.15f);
		Assert.Equal(-9.1, shuriken.transform.position.z, 0.1);
		Engine.Run(0.2f);
		Assert.True(shuriken == null);

		var gelo = Engine.Prefab("Gelo");
		gelo.tag = "Gelo";
		gelo.AddComponent<Degelo>();
		var tiro = Objeto("TiroGelo", 6, -6).AddComponent<InsGelo>();
		tiro.BlocoGelo = gelo;
		Heroi(6.5f, -6);
		// The ice shot that touches the hero is removed and leaves a block at the hero's position,
		// which melts away about ten seconds later.
		Engine.Step(1f / 60);
		Assert.True(tiro == null);
		Assert.Equal(new Vector3(6.5f, 0, -6), GameObject.FindGameObjectsWithTag("Gelo")[0].transform.position);
		Engine.Run(9.9f);
		Assert.Equal(1, Contar("Gelo"));
		Engine.Run(0.2f);
		Assert.Equal(0, Contar("Gelo"));

		// One shot every tempo (0.1 s), from the gun's own place, flying along its heading.
		var arma = new GameObject("Arma").AddComponent<ArmaTest>();
		arma.transform.position = new Vector3(0, 0, 5);
		arma.transform.eulerAngles = new Vector3(0, 90, 0);
		arma.Municao = Engine.Prefab("Municao");
		arma.Municao.tag = "Bala";
		arma.Municao.AddComponent<Municao>();
		Engine.Run(0.55f);
		var balas = GameObject.FindGameObjectsWithTag("Bala");
		Assert.Equal(5, balas.Length);
		Assert.Equal(5, balas[0].transform.position.z, 0.01);
		Assert.True(balas[0].transform.position.x > 4);
	}

	[Fact]
	public void J21_PecasPequenas()
	{
		Objeto("Grama", 0, 0).GetComponent<BoxCollider>().size = new Vector3(30, 1, 30);
		var caixa = Objeto("Caixa", 4, 4);
		caixa.transform.position = new Vector3(4, 3, 4);
		caixa.AddComponent<Rigidbody>();
		caixa.AddComponent<BoxAndroid>();

		// Set true beforehand: the first step clears it while no wall is near, and the wall added
		// below sets it again.
		Colisor.Detector = true;
		var colisor = Objeto("Colisor", -4, -4);
		colisor.transform.position = new Vector3(-4, 3, -4);
		colisor.AddComponent<Colisor>();

		Objeto("Destruidor", 8, 8).AddComponent<Destruidor>().transform.position = new Vector3(8, 3, 8);
		var detector = Objeto("Detector", 8.5f, 8, "Detector");
		detector.transform.position = new Vector3(8.5f, 3, 8);
		var explosao = Objeto("Explosao", 8, 8.5f, "Explosao");
		explosao.transform.position = new Vector3(8, 3, 8.5f);

		// On the first step, Detector2 beside the hero is removed and Passos records Veri 2 and
		// this transform; within half a second, the clone is renamed Hero.
		var heroi = Objeto("Hero(Clone)", -8, 8);
		heroi.transform.position = new Vector3(-8, 3, 8);
		heroi.AddComponent<Hero>();
		var passos = heroi.AddComponent<Passos>();
		var detector2 = Objeto("Detector2", -8.5f, 8, "Detector2");
		detector2.transform.position = new Vector3(-8.5f, 3, 8);

		var olho = new GameObject("Olho").AddComponent<Olho>();
		olho.posicaoOlho = new Vector3(2, 1, 2);

		// Seed 1 makes the random colour differ from the grey set here, while a renderer left on
		// its default material ends up white.
		Random.seed = 1;
		var aranha = new GameObject("Aranha3D");
		aranha.AddComponent<Renderer>().materials[0].color = new Color(0.3f, 0.3f, 0.3f, 1);
		aranha.AddComponent<StartColor>();
		var outro = new GameObject("Pedra");
		outro.AddComponent<Renderer>();
		outro.AddComponent<StartColor>();

		Engine.Step(1f / 60);
		Assert.False(Colisor.Detector);
		Assert.Equal(new Vector3(2, 1, 2), olho.transform.position);
		Assert.NotEqual(new Color(0.3f, 0.3f, 0.3f, 1), aranha.GetComponent<Renderer>().material.color);
		Assert.Equal(Color.white, outro.GetComponent<Renderer>().material.color);
		Assert.True(detector == null);
		Assert.True(explosao == null);
		Assert.True(detector2 == null);
		Assert.Equal(2, Passos.Veri);
		Assert.Same(heroi.transform, Passos.HeroDados);

		Objeto("Parede", -4, -4.5f).transform.position = new Vector3(-4, 3, -4.5f);
		Engine.Run(0.5f);
		Assert.True(Colisor.Detector);
		Assert.Equal("Hero", heroi.name);
		Assert.False(caixa.GetComponent<Rigidbody>().useGravity);
		// BoxAndroid turns gravity off, leaves the box resting just above the grass and sets its
		// collider to 2 on each side.
		Assert.Equal(new Vector3(4, 0.023242f, 4), caixa.transform.position);
		Assert.Equal(new Vector3(2, 2, 2), caixa.GetComponent<BoxCollider>().size);
	}
}
