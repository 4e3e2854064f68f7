// Stand-in for the Unity engine, which is not rebuilt: the members the game calls, and a loop that loads scenes and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum DeviceOrientation { Unknown, Portrait }

	public class TooltipAttribute : Attribute { public TooltipAttribute (string tooltip) {} }

	public record struct Vector2 (float x, float y);

	public record struct Rect (float x, float y, float width, float height);

	public struct Touch { public Vector2 position; }

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.scene.Add(this);
		}

		/// <summary>
		/// Unity calls Awake as soon as a component is added to an active object. This stub only
		/// lists the component, and Engine.Load calls Awake after the whole level is built.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return (T)components.Find(c => c is T); }

		public Component GetComponent (string type) { return components.Find(c => c.GetType().Name == type); }

		public void SetActive (bool value) { activeSelf = value; }

		public void SendMessage (string methodName, object value) {
			foreach (Component c in components) Engine.Call(c, methodName, value);
		}

		public static GameObject Find (string name) { return Engine.scene.Find(o => o.activeSelf && o.name == name); }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { Engine.Run(routine); }
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform>();
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public Transform Find (string name) { return children.Find(t => t.gameObject.name == name); }
		/// <summary>
		/// Unity moves the transform out of its old parent's children. This stub only appends it to
		/// the new parent's list, so reparenting leaves it in both.
		/// </summary>
		public void SetParent (Transform parent) { parent.children.Add(this); }
	}

	public class Texture { public int width, height; }

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;
		public bool HitTest (Vector2 p) {
			Rect r = pixelInset;
			return p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
	}

	public record WaitForSeconds (float seconds);

	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static DeviceOrientation deviceOrientation;
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Screen { public static int width = 800, height = 480; }

	public static class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string>();
		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		/// <summary>
		/// A missing key throws KeyNotFoundException here, while Unity returns an empty string.
		/// </summary>
		public static string GetString (string key) { return prefs[key]; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear(); }
	}

	public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) {
			if (!Engine.levels.ContainsKey(name)) throw new ArgumentException(name + " is not in the build");
			Engine.next = name;
		}
	}

	public static class Engine {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static List<GameObject> scene = new List<GameObject>();
		internal static string next;
		static float time;
		static Dictionary<IEnumerator, float> waiting = new Dictionary<IEnumerator, float>();

		public static void Load (string name) {
			foreach (MonoBehaviour b in Scripts()) Call(b, "OnDestroy");
			scene.Clear();
			waiting.Clear();
			Application.loadedLevelName = name;
			levels[name]();
			foreach (MonoBehaviour b in Scripts()) Call(b, "Awake");
		}

		public static void Play (float seconds) {
			for (float t = 0; t < seconds; t += 0.25f) {
				time += 0.25f;
				foreach (MonoBehaviour b in Scripts()) if (!b.started) { b.started = true; Call(b, "Start"); }
				foreach (MonoBehaviour b in Scripts()) Call(b, "Update");
				foreach (IEnumerator e in waiting.Keys.ToList()) if (waiting[e] <= time) { waiting.Remove(e); Run(e); }
				Input.touches.Clear();
				if (next != null) { Load(next); next = null; }
			}
		}

		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext()) waiting[routine] = time + ((WaitForSeconds)routine.Current).seconds;
		}

		internal static void Call (object target, string method, params object[] args) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, args);
		}

		static List<MonoBehaviour> Scripts () { return scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }
	}
}
