// Stand-in of the game engine (not the engine itself): the host's side, which runs the scripts'
// messages frame by frame. Used by example/ and tests/, never by the scripts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Corrotina
		{
			public IEnumerator rotina;
			public double ate;
		}

		/// <summary>What a shown ad hands back.</summary>
		public static ShowResult AdResult = ShowResult.Finished;

		internal static readonly List<GameObject> cena = new List<GameObject>();
		internal static readonly List<Object> aDestruir = new List<Object>();
		static HashSet<(GameObject, GameObject)> pares = new HashSet<(GameObject, GameObject)>();
		static readonly Dictionary<(System.Type, string), MethodInfo> metodos = new Dictionary<(System.Type, string), MethodInfo>();
		/// <summary>Scaled time: at the frame's start while Start and Update run, at its end for the coroutines.</summary>
		static double tempo;

		/// <summary>One frame.</summary>
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (var o in cena.ToArray()) o.Acordar();
			foreach (var s in Scripts())
			{
				if (s.iniciado || !s.enabled) continue;
				s.iniciado = true;
				Chamar(s, "Start");
			}
			foreach (var s in Scripts())
				if (s.iniciado && s.enabled) Chamar(s, "Update");
			tempo += Time.deltaTime;
			foreach (var s in Scripts())
				foreach (var c in s.corrotinas.ToArray())
					if (tempo >= c.ate - 1e-4) Avancar(s, c);
			foreach (var o in cena.Where(o => o.ativo).ToArray())
			{
				var corpo = o.GetComponent<Rigidbody>();
				if (corpo != null && corpo.useGravity) o.transform.position += new Vector3(0, -9.81f * Time.deltaTime, 0);
				var agente = o.GetComponent<NavMeshAgent>();
				if (agente != null) agente.Mover(Time.deltaTime);
			}
			Colisoes();
			foreach (var obj in aDestruir.ToArray())
			{
				if (obj is GameObject g) Remover(g);
				else if (obj is Component c)
				{
					c.destruido = true;
					c.gameObject.componentes.Remove(c);
				}
			}
			aDestruir.Clear();
		}

		/// <summary>Frames of 1/60 s for that long.</summary>
		public static void Run(float seconds)
		{
			int quadros = (int)System.Math.Round(seconds * 60);
			for (int i = 0; i < quadros; i++) Step(1f / 60);
		}

		/// <summary>A GameObject kept out of the scene, to hand to scripts as a prefab.</summary>
		public static GameObject Prefab(string name)
		{
			var o = new GameObject(name) { prefab = true };
			cena.Remove(o);
			return o;
		}

		public static void Reset()
		{
			cena.Clear();
			aDestruir.Clear();
			pares.Clear();
			tempo = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Application.loadedLevelName = "";
			AdResult = ShowResult.Finished;
			Advertisement.isInitialized = false;
		}

		static List<MonoBehaviour> Scripts()
		{
			return cena.Where(o => o.ativo).SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>A message found by name, public or private. What it throws is printed and ends it alone.</summary>
		internal static void Chamar(MonoBehaviour s, string nome, params object[] args)
		{
			var tipo = s.GetType();
			if (!metodos.TryGetValue((tipo, nome), out var m))
				metodos[(tipo, nome)] = m = tipo.GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				m.Invoke(s, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				System.Console.WriteLine(tipo.Name + "." + nome + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		/// <summary>On to the routine's next yield; a WaitForSeconds counts scaled time.</summary>
		internal static void Avancar(MonoBehaviour s, Corrotina c)
		{
			bool continua;
			try
			{
				continua = c.rotina.MoveNext();
			}
			catch (System.Exception e)
			{
				System.Console.WriteLine(s.GetType().Name + " (coroutine): " + e.GetType().Name + ": " + e.Message);
				continua = false;
			}
			if (!continua) s.corrotinas.Remove(c);
			else c.ate = tempo + (c.rotina.Current is WaitForSeconds w ? w.segundos : 0);
		}

		/// <summary>
		/// Every two active objects with enabled BoxColliders whose boxes overlap: Enter on the first frame,
		/// Stay while it lasts, Exit when it ends, on every script of both.
		/// </summary>
		static void Colisoes()
		{
			var caixas = cena.Where(o => o.ativo && o.GetComponent<BoxCollider>() != null && o.GetComponent<BoxCollider>().enabled).ToList();
			var agora = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < caixas.Count; i++)
				for (int j = i + 1; j < caixas.Count; j++)
				{
					var par = (caixas[i], caixas[j]);
					if (!Sobrepoe(caixas[i], caixas[j])) continue;
					agora.Add(par);
					Avisar(par, pares.Contains(par) ? "OnCollisionStay" : "OnCollisionEnter");
				}
			foreach (var par in pares)
				if (!agora.Contains(par) && !par.Item1.destruido && !par.Item2.destruido) Avisar(par, "OnCollisionExit");
			pares = agora;
		}

		static bool Sobrepoe(GameObject a, GameObject b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = a.GetComponent<BoxCollider>().size, sb = b.GetComponent<BoxCollider>().size;
			return System.Math.Abs(pa.x - pb.x) < (sa.x + sb.x) / 2 && System.Math.Abs(pa.y - pb.y) < (sa.y + sb.y) / 2
				&& System.Math.Abs(pa.z - pb.z) < (sa.z + sb.z) / 2;
		}

		static void Avisar((GameObject, GameObject) par, string mensagem)
		{
			foreach (var s in par.Item1.componentes.OfType<MonoBehaviour>().ToArray()) Chamar(s, mensagem, new Collision(par.Item2));
			foreach (var s in par.Item2.componentes.OfType<MonoBehaviour>().ToArray()) Chamar(s, mensagem, new Collision(par.Item1));
		}

		/// <summary>A destroyed GameObject goes with its children and stops its coroutines.</summary>
		static void Remover(GameObject g)
		{
			g.destruido = true;
			cena.Remove(g);
			foreach (var c in g.componentes)
			{
				c.destruido = true;
				if (c is MonoBehaviour s) s.corrotinas.Clear();
			}
			foreach (var filho in g.transform.filhos.ToArray()) Remover(filho.gameObject);
		}
	}
}
