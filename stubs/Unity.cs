// Stand-in for the Unity engine and Standard Assets' cross-platform input: only the members that
// src/ and the host call, with Engine, the frame loop. Instantiate copies name and place only.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine {

	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			Engine.Objects.Add (this);
		}
		/// <summary>
		/// This only sets the flag. Unity also calls the scripts' OnEnable and OnDisable, which
		/// this stub never calls.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Here a tag that no object carries gives null. Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Engine.Objects.FirstOrDefault (o => o.tag == tag && o.activeSelf);
	}

	public class Transform {
		/// <summary>
		/// localScale starts at zero on each axis here, but at one in Unity.
		/// </summary>
		public Vector3 position, localScale;
		public Quaternion rotation;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Quaternion { }

	public struct Color {
		public float r, g, b;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
		public static Color Lerp (Color a, Color b, float t) {
			t = System.Math.Clamp (t, 0, 1);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) => loadedLevelName = name;
		/// <summary>
		/// This prints the URL instead of opening it in a browser as Unity does.
		/// </summary>
		public static void OpenURL (string url) => System.Console.WriteLine ("OpenURL: " + url);
	}

	public class AudioSource : Behaviour {
		public int timesPlayed;
		/// <summary>
		/// This plays no sound and only counts the calls.
		/// </summary>
		public void Play () => timesPlayed++;
	}

	/// <summary>
	/// Held in memory, read at first use from PlayerPrefs.txt (key=value lines); Save writes it.
	/// </summary>
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		internal static Dictionary<string, string> prefs;
		static Dictionary<string, string> Prefs => prefs ??= !System.IO.File.Exists (File) ? new Dictionary<string, string> ()
			: System.IO.File.ReadLines (File).Select (l => l.Split ('=', 2)).Where (p => p.Length == 2).ToDictionary (p => p [0], p => p [1]);

		public static bool HasKey (string key) => Prefs.ContainsKey (key);
		public static int GetInt (string key) => HasKey (key) ? int.Parse (Prefs [key]) : 0;
		public static void SetInt (string key, int value) => Prefs [key] = value.ToString ();
		public static string GetString (string key) => HasKey (key) ? Prefs [key] : "";
		public static void SetString (string key, string value) => Prefs [key] = value;
		public static void Save () => System.IO.File.WriteAllLines (File, Prefs.Select (p => p.Key + "=" + p.Value));
	}

	public static class Engine {
		public static readonly List<GameObject> Objects = new List<GameObject> ();

		/// <summary>
		/// One frame: Awake once for each script of an active object, Start once before its first
		/// Update, then Update; Start and Update only while the script is enabled.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			var scripts = Objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var s in scripts.Where (s => !s.awoken)) {
				s.awoken = true;
				Call (s, "Awake");
			}
			foreach (var s in scripts.Where (s => s.enabled && !s.started)) {
				s.started = true;
				Call (s, "Start");
			}
			foreach (var s in scripts.Where (s => s.enabled))
				Call (s, "Update");
		}

		static void Call (MonoBehaviour s, string method) =>
			s.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (s, null);

		/// <summary>
		/// Empties the scene, prefs (the file is not read), axes and the loaded level.
		/// </summary>
		public static void Reset () {
			Objects.Clear ();
			PlayerPrefs.prefs = new Dictionary<string, string> ();
			CrossPlatformInputManager.axes.Clear ();
			Application.loadedLevelName = null;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Color color;
	}
}

namespace UnityStandardAssets.CrossPlatformInput {

	public static class CrossPlatformInputManager {
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static float GetAxis (string name) => axes.GetValueOrDefault (name);
		public static void SetAxis (string name, float value) => axes [name] = value;
	}
}
