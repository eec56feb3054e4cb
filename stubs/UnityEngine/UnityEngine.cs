// Stand-in for the Unity engine, which can't run here: not Unity, only the members the game's scripts call,
// what a host needs to build a scene, and a player loop (Engine.Frame) on simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// A GameObject passed here throws on the cast, unlike Unity, which takes a GameObject as
		/// well as a component.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			((Component)target).gameObject.kept = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public GameObject parent; // stands for transform.parent
		public bool activeSelf = true, kept;

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (parent == null || parent.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (string methodName) {
			Engine.Step (this, (IEnumerator)Call (methodName));
		}

		List<string> invoking = new List<string> ();

		public void Invoke (string methodName, float time) {
			invoking.Add (methodName);
			Engine.Step (this, Later (methodName, time));
		}

		public bool IsInvoking (string methodName) {
			return invoking.Contains (methodName);
		}

		IEnumerator Later (string methodName, float time) {
			yield return new WaitForSeconds (time);
			invoking.Remove (methodName);
			Call (methodName);
		}

		internal object Call (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke (this, null);
		}
	}

	// The player loop: a frame loads a scene asked for, runs Start once, then Update, of active objects in the
	// order they were created, then resumes coroutines (and Invoke calls) that are due.
	public static class Engine {
		static float time;
		static List<(MonoBehaviour owner, IEnumerator steps, float at)> waiting = new List<(MonoBehaviour, IEnumerator, float)> ();

		internal static void Step (MonoBehaviour owner, IEnumerator steps) {
			if (steps.MoveNext ())
				waiting.Add ((owner, steps, time + ((steps.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public static void Frame (float step) {
			if (SceneManager.next != null)
				SceneManager.Load ();
			time += step;
			List<MonoBehaviour> live = GameObject.all.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour behaviour in live.Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (MonoBehaviour behaviour in live)
				behaviour.Call ("Update");
			var due = waiting.Where (w => w.at <= time).ToList ();
			waiting.RemoveAll (w => w.at <= time);
			// Only a destroyed owner drops its coroutines here; Unity also stops them when the
			// owner's object is deactivated.
			foreach (var w in due.Where (w => GameObject.all.Contains (w.owner.gameObject)))
				Step (w.owner, w.steps);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Sprite : Object {}

	public class AudioClip : Object {}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	// No sound device here: the clips played are kept, in order, for the host to show.
	public class AudioSource : Component {
		public float volume;
		public List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip) {
			played.Add (clip);
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	// Reads the files under Assets/Resources, copied beside the program; an asset is named by its file's name.
	public static class Resources {
		public static T Load<T> (string path) where T : Object, new() {
			return LoadAll<T> (Path.GetDirectoryName (path)).FirstOrDefault (o => o.name == Path.GetFileName (path));
		}

		public static T[] LoadAll<T> (string path) where T : Object, new() {
			string folder = Path.Combine (AppContext.BaseDirectory, "Assets", "Resources", path);
			if (!Directory.Exists (folder))
				return new T[0];
			return Directory.GetFiles (folder).OrderBy (f => f, StringComparer.Ordinal)
				.Select (f => new T { name = Path.GetFileNameWithoutExtension (f) }).ToArray ();
		}
	}

	public static class Random {
		static System.Random source = new System.Random ();

		public static int Range (int min, int max) {
			return source.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		public static bool quit; // tells the host to end

		public static void Quit () {
			quit = true;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
		public Color32 color;
	}
}

namespace UnityEngine.SceneManagement {
	// A scene is built by the host's builder, at the next frame, once the objects not kept are destroyed.
	public static class SceneManager {
		public static Action<string> builder;
		public static string scene, next;

		public static void LoadScene (string sceneName) {
			next = sceneName;
		}

		internal static void Load () {
			GameObject.all.RemoveAll (o => !o.kept);
			scene = next;
			next = null;
			builder (scene);
		}
	}
}
