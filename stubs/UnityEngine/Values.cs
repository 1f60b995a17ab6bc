// Stand-in of the game engine (not the engine itself): plain values and the static services.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>Approximate: closer than 0.00001.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		/// <summary>
		/// Every vector hashes to 0 in this stub, unlike Unity, which hashes its components, so
		/// vectors used as keys all share one bucket.
		/// </summary>
		public override int GetHashCode() { return 0; }

		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return System.MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color grey { get { return gray; } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }

		/// <summary>
		/// This compares exactly, unlike Unity, whose Color == treats colours within a tiny
		/// distance as equal.
		/// </summary>
		public static bool operator ==(Color a, Color b) { return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a; }
		public static bool operator !=(Color a, Color b) { return !(a == b); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return 0; }
	}

	public static class Time
	{
		/// <summary>The frame's length, scaled by timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random gerador = new System.Random();
		static int semente;

		public static int seed
		{
			get { return semente; }
			set { semente = value; gerador = new System.Random(value); }
		}

		/// <summary>max excluded.</summary>
		public static int Range(int min, int max) { return gerador.Next(min, max); }
	}

	/// <summary>In memory; one value per key, so the last write wins.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

		public static int GetInt(string key) { return valores.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { valores[key] = value; }
		public static string GetString(string key) { return valores.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { valores[key] = value; }
		public static void DeleteAll() { valores.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>No scene is written: the one in place is emptied at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			foreach (var o in Engine.cena) Object.Destroy(o);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float segundos;

		public WaitForSeconds(float seconds) { segundos = seconds; }
	}
}
