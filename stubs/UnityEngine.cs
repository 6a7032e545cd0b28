// A plain stand-in for the Unity engine, which can't run here: only the members the game's scripts
// call, and the little of Unity's player that runs scripts (objects with scripts and a parent, Start,
// Update and the messages sent by name, frames). It renders nothing and has no physics: the example
// program builds the scenes and turns typed taps, tilts, keys and contacts into messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 (0, 0, 0);

		public float sqrMagnitude => x * x + y * y + z * z;

		public void Normalize () {
			float magnitude = (float)Math.Sqrt (sqrMagnitude);
			x /= magnitude; y /= magnitude; z /= magnitude;
		}

		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);
	}

	public record struct Color (float r, float g, float b, float a) {
		public static Color red => new Color (1, 0, 0, 1);
		public static Color white => new Color (1, 1, 1, 1);
	}

	public enum KeyCode { Escape }

	public static class Time {
		public static float timeScale = 1;
		// Set by the player at each frame's start: the frame's seconds times timeScale.
		public static float deltaTime;
	}

	/// <summary>
	/// Kept in memory while the program runs.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) => values.TryGetValue (key, out int value) ? value : 0;

		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Application {
		// The scene asked for, which the player loads once the current command is done.
		public static string levelAsked;

		public static void LoadLevel (string name) { levelAsked = name; }
	}

	public static class Input {
		// Set by the player: the accelerometer's reading, and the key down during this frame.
		public static Vector3 acceleration;
		public static KeyCode? keyDown;

		public static bool GetKeyDown (KeyCode key) => keyDown == key;
	}

	public class Transform {
		public Vector3 position;

		public void Translate (Vector3 translation) {
			position.x += translation.x; position.y += translation.y; position.z += translation.z;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Collider : Component { }

	public class GUITexture : Component {
		public bool enabled = true;
	}

	public class GUIText : Component {
		public string text = "";
		public Color color = Color.white;
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Calls the script's method of that name, public or not, when it has one taking these arguments.
		internal void Send (string message, params object[] args) {
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters ().Length == args.Length)
				method.Invoke (this, args);
		}
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public readonly GameObject parent;
		public readonly Transform transform = new Transform ();
		readonly List<Component> components = new List<Component> ();

		// Joins the loaded scene, as the last of its objects.
		public GameObject (string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			Player.objects.Add (this);
		}

		// Shown: active itself and in all its parents.
		public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour> ();

		public void SendMessage (string methodName, params object[] args) {
			foreach (MonoBehaviour script in Scripts)
				script.Send (methodName, args);
		}
	}

	/// <summary>
	/// The part of Unity's player that runs the loaded scene's scripts, frame by frame.
	/// </summary>
	public static class Player {
		public static readonly List<GameObject> objects = new List<GameObject> ();

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.Scripts).ToList ();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Send ("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.activeInHierarchy)
					script.Send ("Update");
		}
	}
}
