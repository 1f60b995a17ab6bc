using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's stand-in and the scripts keep state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene and empty PlayerPrefs, and builds by hand what a level's
/// scene would hold.
/// </summary>
public abstract class Cena
{
	protected Cena()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
	}

	protected static GameObject Objeto(string nome, float x, float z, string tag = "Untagged")
	{
		var o = new GameObject(nome) { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<BoxCollider>();
		return o;
	}

	/// <summary>The hero: Controle, a child with Animation, AudioSource, BoxCollider, the death Image, the bombs.</summary>
	protected static Controle Heroi(float x, float z)
	{
		var o = Objeto("Man", x, z, "Man");
		o.AddComponent<AudioSource>();
		var controle = o.AddComponent<Controle>();
		var modelo = new GameObject("Modelo");
		modelo.AddComponent<Animation>();
		modelo.transform.parent = o.transform;
		controle.PlayerDeah = new GameObject("PlayerDeah").AddComponent<Image>();
		controle.BombPlan = Bomba("Bomba", false);
		controle.BombPlanTNT = Bomba("BombaTNT", true);
		return controle;
	}

	/// <summary>Bomb's prefab: the four arms (+x, -x, +z, -z), then the explosion sound.</summary>
	protected static GameObject Bomba(string nome, bool tnt)
	{
		var bomba = Engine.Prefab(nome);
		bomba.tag = nome;
		var b = bomba.AddComponent<Bomb>();
		b.TNT = tnt;
		b.Direcoes = Bracos();
		return bomba;
	}

	protected static GameObject[] Bracos()
	{
		var som = Engine.Prefab("ExplosaoMina");
		som.tag = "Som";
		som.AddComponent<AudioSource>();
		var mina = som.AddComponent<ExplosaoMina>();
		mina.BomL = new AudioClip { name = "BomL" };
		mina.BomM = new AudioClip { name = "BomM" };
		return new[] { Braco<Exp>("Exp"), Braco<Exn>("Exn"), Braco<Ezp>("Ezp"), Braco<Ezn>("Ezn"), som };
	}

	// The arm's script starts switched off; Active switches it on.
	static GameObject Braco<T>(string nome) where T : Behaviour, new()
	{
		var braco = Engine.Prefab(nome);
		braco.tag = "Explosao";
		braco.AddComponent<BoxCollider>();
		braco.AddComponent<ParticleSystem>();
		braco.AddComponent<T>().enabled = false;
		braco.AddComponent<Active>();
		return braco;
	}

	/// <summary>An enemy on the lane x = RX heading 0, with its detector and a tall collider.</summary>
	protected static Movimento Inimigo(string nome, float x, float z, float andar = 2, bool prefab = false)
	{
		var o = prefab ? Engine.Prefab(nome) : new GameObject(nome);
		o.tag = "Enemys";
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<BoxCollider>().size = new Vector3(1, 5, 1);
		o.AddComponent<AudioSource>();
		var m = o.AddComponent<Movimento>();
		m.andar = andar;
		m.RX = x;
		m.RZ = z;
		m.Detector = Engine.Prefab("Detector");
		m.Detector.tag = "Detector";
		m.Detector.AddComponent<BoxCollider>();
		m.Detector.AddComponent<DesLoc>();
		var dect = m.Detector.AddComponent<DectF>();
		dect.andar = 10;
		dect.RedutorV = Engine.Prefab("Redutor");
		dect.RedutorV.tag = "Redutor";
		dect.RedutorV.AddComponent<BoxCollider>();
		return m;
	}

	protected static int Contar(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	/// <summary>Where the blast segments are, whether they have touched something yet or not.</summary>
	protected static System.Collections.Generic.List<Vector3> Segmentos()
	{
		var lista = new System.Collections.Generic.List<Vector3>();
		foreach (var tag in new[] { "Explosao", "ExplosaoA" })
			foreach (var o in GameObject.FindGameObjectsWithTag(tag)) lista.Add(o.transform.position);
		return lista;
	}
}
