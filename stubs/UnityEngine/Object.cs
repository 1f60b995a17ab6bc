// Stand-in of the game engine (not the engine itself): objects, components and scripts, on plain data.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;
		string nome;

		public virtual string name { get { return nome; } set { nome = value; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj != null) Engine.aDestruir.Add(obj);
		}

		/// <summary>
		/// Clones the GameObject (or a component's GameObject) with its children and every component,
		/// puts the clone at that place in the scene and wakes it at once. The scripts only pass
		/// Quaternion.identity, so the clone faces yaw 0.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var origem = original as GameObject ?? ((Component)original).gameObject;
			var copia = GameObject.Clonar(origem, null);
			copia.name = origem.name + "(Clone)";
			copia.transform.position = position;
			copia.transform.eulerAngles = new Vector3();
			copia.Acordar();
			if (original is GameObject) return copia;
			return copia.componentes.First(c => c.GetType() == original.GetType());
		}

		// A destroyed Object equals null, as the scripts rely on.
		public static bool operator ==(Object a, Object b)
		{
			bool aNulo = (object)a == null || a.destruido, bNulo = (object)b == null || b.destruido;
			return aNulo || bNulo ? aNulo && bNulo : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object obj && this == obj; }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal Object Copiar() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool ativo = true, prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { objeto = this };
			componentes.Add(transform);
			Engine.cena.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return ativo; } }
		public void SetActive(bool value) { ativo = value; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { objeto = this };
			componentes.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return componentes.OfType<T>().FirstOrDefault();
		}

		/// <summary>Itself first, then its active children.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			var c = GetComponent<T>();
			if (c != null) return c;
			foreach (var filho in transform.filhos)
			{
				if (!filho.gameObject.ativo) continue;
				c = filho.gameObject.GetComponentInChildren<T>();
				if (c != null) return c;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.cena.Where(o => o.ativo && o.tag == tag).ToArray();
		}

		internal static GameObject Clonar(GameObject origem, Transform pai)
		{
			var copia = new GameObject(origem.name) { tag = origem.tag, ativo = origem.ativo };
			copia.transform.position = origem.transform.position;
			copia.transform.eulerAngles = origem.transform.eulerAngles;
			copia.transform.parent = pai;
			foreach (var c in origem.componentes.Skip(1))
				copia.componentes.Add(c.Copiar(copia));
			foreach (var filho in origem.transform.filhos)
				Clonar(filho.gameObject, copia.transform);
			return copia;
		}

		/// <summary>Awake on every script of this object and its children that has not had it.</summary>
		internal void Acordar()
		{
			if (!ativo) return;
			foreach (var s in componentes.OfType<MonoBehaviour>().ToArray())
			{
				if (s.acordado) continue;
				s.acordado = true;
				Engine.Chamar(s, "Awake");
			}
			foreach (var filho in transform.filhos.ToArray())
				filho.gameObject.Acordar();
		}
	}

	public class Component : Object
	{
		internal GameObject objeto;

		public GameObject gameObject { get { return objeto; } }
		public Transform transform { get { return objeto.transform; } }
		public override string name { get { return objeto.name; } set { objeto.name = value; } }
		public string tag { get { return objeto.tag; } set { objeto.tag = value; } }
		public T GetComponent<T>() where T : Component { return objeto.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return objeto.GetComponentInChildren<T>(); }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		/// <summary>A copy of this component for the clone: every field value carried over.</summary>
		internal virtual Component Copiar(GameObject dono)
		{
			var c = (Component)Copiar();
			c.objeto = dono;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool acordado, iniciado;
		internal List<Engine.Corrotina> corrotinas = new List<Engine.Corrotina>();

		/// <summary>Runs the routine up to its first yield, then on from frame to frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var c = new Engine.Corrotina { rotina = routine };
			corrotinas.Add(c);
			Engine.Avancar(this, c);
		}

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		internal override Component Copiar(GameObject dono)
		{
			var s = (MonoBehaviour)base.Copiar(dono);
			s.acordado = s.iniciado = false;
			s.corrotinas = new List<Engine.Corrotina>();
			return s;
		}
	}

	public class Transform : Component
	{
		Vector3 posicao, angulos;
		Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();

		/// <summary>Children move along with it.</summary>
		public Vector3 position
		{
			get { return posicao; }
			set
			{
				var passo = value - posicao;
				posicao = value;
				foreach (var filho in filhos) filho.position += passo;
			}
		}

		/// <summary>Each angle kept in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get { return angulos; }
			set { angulos = new Vector3(Angulo(value.x), Angulo(value.y), Angulo(value.z)); }
		}

		static float Angulo(float a)
		{
			a %= 360f;
			if (a < 0) a += 360f;
			return a >= 360f ? 0 : a;
		}

		/// <summary>Made from the angles: about z, then x, then y.</summary>
		public Quaternion rotation
		{
			get
			{
				float r = System.MathF.PI / 360f;
				float sx = System.MathF.Sin(angulos.x * r), cx = System.MathF.Cos(angulos.x * r);
				float sy = System.MathF.Sin(angulos.y * r), cy = System.MathF.Cos(angulos.y * r);
				float sz = System.MathF.Sin(angulos.z * r), cz = System.MathF.Cos(angulos.z * r);
				return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
					cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
			}
		}

		/// <summary>Yaw 0 faces +z and 90 faces +x; pitch tilts it.</summary>
		public Vector3 forward
		{
			get
			{
				float r = System.MathF.PI / 180f;
				float cx = System.MathF.Cos(angulos.x * r);
				return new Vector3(System.MathF.Sin(angulos.y * r) * cx, -System.MathF.Sin(angulos.x * r), System.MathF.Cos(angulos.y * r) * cx);
			}
		}

		/// <summary>A child of a prefab leaves the scene with it.</summary>
		public Transform parent
		{
			get { return pai; }
			set
			{
				if (pai != null) pai.filhos.Remove(this);
				pai = value;
				if (value == null) return;
				value.filhos.Add(this);
				if (value.gameObject.prefab)
				{
					gameObject.prefab = true;
					Engine.cena.Remove(gameObject);
				}
			}
		}
	}
}
