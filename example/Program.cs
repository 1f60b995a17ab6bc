// The start: the host's part. The engine would load Level1's scene, which is not part of the
// project, so one small level is built here by hand, then played frame by frame. The scripts do
// the work.
using UnityEngine;
using UnityEngine.UI;

// The fixed seed makes every Random.Range draw repeat, including the headings aranha picks at
// junctions, so each run prints the same lines.
Random.seed = 13;
// Nothing is in the scene yet, so this only sets loadedLevelName, the name Statiscas.FimVida loads
// again after a death.
Application.LoadLevel("Level1");
PlayerPrefs.SetString("Idioma", "Portugues");
PlayerPrefs.SetInt("Vida", 1);

GameObject Caixa(string nome, string tag, float x, float z)
{
	var o = new GameObject(nome) { tag = tag };
	o.transform.position = new Vector3(x, 0, z);
	o.AddComponent<BoxCollider>();
	return o;
}

// A blast arm: its script is switched on by Active.
GameObject Braco<T>(string nome) where T : Behaviour, new()
{
	// A prefab stays out of the scene: its scripts get no messages and its box collides with
	// nothing until a clone is made.
	var braco = Engine.Prefab(nome);
	braco.tag = "Explosao";
	braco.AddComponent<BoxCollider>();
	braco.AddComponent<ParticleSystem>();
	braco.AddComponent<T>().enabled = false;
	braco.AddComponent<Active>();
	return braco;
}

new GameObject("Statiscas").AddComponent<Statiscas>();
new GameObject("FPS").AddComponent<FPS>();
Caixa("Parede", "Untagged", -1.5f, 3);
Caixa("Rotacionador", "Rotacionador", 0, 4);

var som = Engine.Prefab("ExplosaoMina");
som.AddComponent<AudioSource>();
var mina = som.AddComponent<ExplosaoMina>();
mina.BomL = new AudioClip { name = "BomL" };
mina.BomM = new AudioClip { name = "BomM" };
var bomba = Engine.Prefab("Bomba");
bomba.AddComponent<Bomb>().Direcoes = new[] { Braco<Exp>("Exp"), Braco<Exn>("Exn"), Braco<Ezp>("Ezp"), Braco<Ezn>("Ezn"), som };

var man = Caixa("Man", "Man", -6, 0);
man.AddComponent<AudioSource>();
var heroi = man.AddComponent<Controle>();
heroi.BombPlan = bomba;
heroi.PlayerDeah = new GameObject("PlayerDeah").AddComponent<Image>();
var modelo = new GameObject("Modelo");
modelo.AddComponent<Animation>();
// As a child, the model moves whenever man's position is set and is destroyed along with man.
modelo.transform.parent = man.transform;

var redutor = Engine.Prefab("Redutor");
redutor.tag = "Redutor";
redutor.AddComponent<BoxCollider>();
var detector = Engine.Prefab("Detector");
detector.tag = "Detector";
detector.AddComponent<BoxCollider>();
detector.AddComponent<DesLoc>();
var dect = detector.AddComponent<DectF>();
dect.andar = 10;
dect.RedutorV = redutor;

var aranha = Caixa("Aranha", "Enemys", 4, 4);
// Its box spans y from -2.5 to 2.5, while every other box here spans -0.5 to 0.5.
aranha.GetComponent<BoxCollider>().size = new Vector3(1, 5, 1);
var inimigo = aranha.AddComponent<Movimento>();
inimigo.andar = 2;
// Heading 270 faces -x, and RZ holds it on z = 4. At speed 2 from x = 4, it first overlaps the
// Rotacionador at (0, 4) once x < 1, after about 1.5 s.
inimigo.Rotacao = 270;
inimigo.RZ = 4;
inimigo.PontosMob = 100;
inimigo.Detector = detector;

void Passo(string passo, float segundos)
{
	// Frames are 1/60 s, so 0.1 s runs 6 frames and 0.9 s runs 54.
	Engine.Run(segundos);
	var p = man.transform.position;
	System.Console.WriteLine("{0,-34} heroi ({1:F1}, {2:F1})  Pontuacao {3,3}  Vida {4}  inimigos {5}  relogio {6}{7}:{8}{9}",
		passo, p.x, p.z, PlayerPrefs.GetInt("Pontuacao"), PlayerPrefs.GetInt("Vida"), Statiscas.NumeroInimigos,
		Statiscas.Deminutos, Statiscas.Minutos, Statiscas.Dsegundos, Statiscas.segundos);
}

Passo("O nivel comeca", 0.1f);
heroi.DDireita();
Passo("O heroi anda ate o caminho", 0.9f);
heroi.Nula();
heroi.Plantador();
Passo("Planta a bomba", 0.1f);
heroi.DEsquerda();
Passo("Foge para a esquerda", 1.5f);
heroi.Nula();
Passo("A bomba explode", 2.5f);
// Object's == makes a destroyed script equal null, so this tells whether the blast killed aranha.
Passo(inimigo == null ? "A aranha morreu" : "A aranha escapou", 1);
