// A plain stand-in for the Unity engine (UnityEngine and UnityEngine.UI), not Unity itself: only the members that
// this project and its host call, doing their work in this process, and the engine's loop (Engine) that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Only null is false here; Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		private bool active = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public void SetActive (bool value) { active = value; }

		/// <summary>
		/// Only this object's own flag; Unity also needs every parent to be active.
		/// </summary>
		public bool activeInHierarchy { get { return active; } }

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour) Engine.born.Add (component as MonoBehaviour);
			return component;
		}

		public static GameObject Find (string name) { return scene.FirstOrDefault (o => o.active && o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 position;

		// Calls the named method, private ones too, on each MonoBehaviour of this object.
		public void BroadcastMessage (string methodName, SendMessageOptions options) {
			bool received = false;
			// Only this object's behaviours; Unity also sends the message to its children.
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour> ().ToList ())
				received |= Engine.Send (behaviour, methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("error: BroadcastMessage " + methodName + " has no receiver");
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) { Engine.Schedule (this, methodName, time, 0); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Schedule (this, methodName, time, repeatRate); }
	}

	public class Camera : Behaviour {
	}

	public class AnimationState {
		public float speed = 1;
	}

	// No clips are written: each one plays for one second of game time.
	public class Animation : Behaviour {
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		private string clip;
		private double startedAt;

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name)) states [name] = new AnimationState ();
				return states [name];
			}
		}

		public bool Play (string animation) {
			clip = animation;
			startedAt = Engine.now;
			return true;
		}

		public bool Play (string animation, PlayMode mode) { return Play (animation); }

		public bool IsPlaying (string name) { return clip == name && Engine.now - startedAt < 1000; }
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			// isPlaying stays true until Pause in this stub; in Unity it turns false when the clip
			// ends.
			Console.WriteLine ("sound: " + name);
		}

		public void Pause () { isPlaying = false; }
	}

	// Kept in memory for the whole process, as Unity keeps them across scene loads.
	public static class PlayerPrefs {
		/// <summary>
		/// Unity writes prefs to disk; this stub keeps them in memory only.
		/// </summary>
		private static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static bool HasKey (string key) { return prefs.ContainsKey (key); }

		public static int GetInt (string key) { return prefs.TryGetValue (key, out object value) && value is int ? (int)value : 0; }

		public static void SetInt (string key, int value) { prefs [key] = value; }

		public static string GetString (string key) { return prefs.TryGetValue (key, out object value) && value is string ? (string)value : ""; }

		public static void SetString (string key, string value) { prefs [key] = value; }

		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.pressed.Contains (key); }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// Carried out at the end of the frame.
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static float Distance (Vector3 a, Vector3 b) { return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)); }
	}

	public class WaitForSeconds {
		/// <summary>
		/// The time is ignored here; Unity's WaitForSeconds makes a coroutine wait that long.
		/// </summary>
		public WaitForSeconds (float seconds) { }
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	// The engine's loop, for the host: frames of 20 ms, game time scaled by Time.timeScale (kept in ms).
	public static class Engine {
		private class Call { public MonoBehaviour target; public string method; public double due, rate; }

		internal static double now;
		internal static List<MonoBehaviour> born = new List<MonoBehaviour> ();
		internal static List<KeyCode> pressed = new List<KeyCode> ();
		internal static int levelToLoad = -1;
		private static List<MonoBehaviour> alive = new List<MonoBehaviour> ();
		private static List<Call> calls = new List<Call> ();

		// Builds the scene of a build index.
		public static Action<int> buildScene;

		internal static void Schedule (MonoBehaviour target, string method, float time, float rate) {
			calls.Add (new Call { target = target, method = method, due = now + Math.Round (time * 1000), rate = Math.Round (rate * 1000) });
		}

		internal static bool Send (MonoBehaviour target, string method) {
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			info?.Invoke (target, null);
			return info != null;
		}

		// The key reads true in GetKeyDown during the next frame.
		public static void Press (KeyCode key) { pressed.Add (key); }

		// Drops the scene's objects and their Invokes, then builds the scene of that index.
		public static void Load (int index) {
			levelToLoad = -1;
			GameObject.scene.Clear ();
			born.Clear ();
			alive.Clear ();
			calls.Clear ();
			Application.loadedLevel = index;
			buildScene (index);
		}

		public static void Run (float seconds) {
			for (int frame = 0; frame < Math.Round (seconds * 50); frame++) Frame ();
		}

		public static void Frame () {
			List<MonoBehaviour> started = born.ToList ();
			born.Clear ();
			foreach (MonoBehaviour behaviour in started) Send (behaviour, "Awake");
			// Start goes to disabled behaviours too; Unity calls Start only on enabled ones.
			foreach (MonoBehaviour behaviour in started) Send (behaviour, "Start");
			alive.AddRange (started);
			now += 20 * Time.timeScale;
			foreach (MonoBehaviour behaviour in alive.ToList ())
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) Send (behaviour, "Update");
			for (Call call; (call = calls.Where (c => c.due <= now).OrderBy (c => c.due).FirstOrDefault ()) != null; ) {
				if (call.rate > 0) call.due += call.rate; else calls.Remove (call);
				Send (call.target, call.method);
			}
			pressed.Clear ();
			if (levelToLoad >= 0) Load (levelToLoad);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		public float value;
	}

	public class Image : Behaviour {
	}
}
