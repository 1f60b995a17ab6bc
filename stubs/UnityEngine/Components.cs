// Stand-in of the game engine (not the engine itself): the components that hold data. No rendering,
// no sound output.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();
		string tocando;

		/// <summary>Made on first use.</summary>
		public AnimationState this[string clip]
		{
			get
			{
				if (!estados.TryGetValue(clip, out var estado)) estados[clip] = estado = new AnimationState();
				return estado;
			}
		}

		public void Play(string clip) { tocando = clip; }
		public bool IsPlaying(string clip) { return tocando == clip; }

		internal override Component Copiar(GameObject dono)
		{
			var a = (Animation)base.Copiar(dono);
			a.estados = new Dictionary<string, AnimationState>();
			foreach (var e in estados) a.estados[e.Key] = new AnimationState { speed = e.Value.speed };
			return a;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };

		public Material material { get { return materials[0]; } }

		/// <summary>The clone gets materials of its own.</summary>
		internal override Component Copiar(GameObject dono)
		{
			var r = (Renderer)base.Copiar(dono);
			r.materials = System.Array.ConvertAll(materials, m => (Material)m.Copiar());
			return r;
		}
	}

	/// <summary>While useGravity is true the object falls at 9.81 units a second.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
	}

	/// <summary>Its box is the object's position ± size/2.</summary>
	public class BoxCollider : Behaviour
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public int maxParticles;
		public bool enableEmission;
	}

	/// <summary>Each frame it moves its object straight toward the destination at speed.</summary>
	public class NavMeshAgent : Component
	{
		public float speed, acceleration;
		Vector3? destino;

		public Vector3 destination
		{
			get { return destino ?? transform.position; }
			set { destino = value; }
		}

		internal void Mover(float segundos)
		{
			var falta = destination - transform.position;
			float distancia = Vector3.Distance(destination, transform.position);
			if (distancia > 0) transform.position += falta * System.MathF.Min(1, speed * segundos / distancia);
		}
	}

	public class Sprite : Object { }

	/// <summary>What a collision message gets: the other object.</summary>
	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }

		internal Collision(GameObject outro) { gameObject = outro; }
	}
}
