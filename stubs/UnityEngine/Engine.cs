// A stand-in for the Unity engine, not Unity: the engine's part of running scripts (scenes loaded by name,
// the frame loop, messages to methods by name), time, screen, input, preferences, log and the Android ad plug-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// The host's side, which Unity keeps to itself: the player and the tests drive the game through it.
	public static class Engine {
		public const float step = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> drawn = new List<string>();
		public static bool quit;
		internal static readonly List<Object> destroying = new List<Object>();
		internal static string levelToLoad;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<string> drawing;
		static int frames, buttons, click = -1;

		public static void Register (string scene, Action build) {
			scenes[scene] = build;
		}

		// All old objects go; the scene's are made, then woken.
		public static void Load (string scene) {
			objects.ForEach(Kill);
			objects = new List<GameObject>();
			touching.Clear();
			Application.loadedLevelName = scene;
			scenes[scene]();
			Wake();
		}

		// A click on button N makes the Nth button of the next OnGUI pass return true.
		public static void Click (int button) {
			click = button;
		}

		public static void Frame () {
			frames++;
			Time.time = Time.fixedTime = frames * step;
			Time.deltaTime = step;
			Wake();
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			Trigger();
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) Send(b, "Update");
			Bounds view = Camera.main.view;
			foreach (Renderer r in Live<Renderer>()) {
				bool seen = r.enabled && r.bounds.Intersects(view);
				if (r.visible && !seen) Send(r.gameObject, "OnBecameInvisible");
				r.visible = seen;
			}
			drawing = new List<string>();
			buttons = 0;
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) {
				GUI.skin = null;
				Send(b, "OnGUI");
			}
			drawn = drawing;
			click = -1;
			foreach (Object o in destroying) {
				if (o is GameObject g && objects.Remove(g)) Kill(g);
				o.destroyed = true;
			}
			destroying.Clear();
			if (levelToLoad != null) {
				string scene = levelToLoad;
				levelToLoad = null;
				Load(scene);
			}
		}

		internal static void Draw (string text) {
			if (text != "") drawing.Add(text);
		}

		internal static bool Button (string text) {
			drawing.Add("[" + buttons + "] " + text);
			return buttons++ == click;
		}

		// Messages go to methods by name, private ones too; a script's exception is not swallowed.
		internal static void Send (Component c, string method, params object[] args) {
			(Type, string) key = (c.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m)) {
				methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		internal static void Send (GameObject o, string method, params object[] args) {
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) {
				if (!b.destroyed) Send(b, method, args);
			}
		}

		static void Wake () {
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) {
				if (!b.awoken) {
					b.awoken = true;
					Send(b, "Awake");
				}
			}
		}

		// OnTriggerEnter2D to both objects when two colliders' bounds begin to overlap.
		static void Trigger () {
			List<Collider2D> colliders = Live<Collider2D>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					if (!a.bounds.Intersects(b.bounds)) {
						touching.Remove((a, b));
					} else if (touching.Add((a, b))) {
						Send(a.gameObject, "OnTriggerEnter2D", b);
						Send(b.gameObject, "OnTriggerEnter2D", a);
					}
				}
			}
		}

		static List<T> Live<T> () where T : Component {
			return objects.ToList().SelectMany(o => o.components.OfType<T>()).Where(c => !c.destroyed).ToList();
		}

		static void Kill (GameObject o) {
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// The scene is swapped at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.levelToLoad = name;
		}

		public static void Quit () {
			Engine.quit = true;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	// Set by the player's commands.
	public static class Input {
		public static Vector3 mousePosition;
		public static readonly HashSet<string> buttonsHeld = new HashSet<string>();

		public static bool GetButton (string buttonName) {
			return buttonsHeld.Contains(buttonName);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine(message);
		}
	}

	// Unity's defaults for keys never set; Save() writes to the file that Load(path) read.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static void SetFloat (string key, float value) {
			prefs[key] = value;
		}

		public static void SetString (string key, string value) {
			prefs[key] = value;
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void DeleteAll () {
			prefs.Clear();
		}

		public static void Load (string path) {
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] kv = line.Split('\t');
				prefs[kv[0]] = kv[1] == "i" ? int.Parse(kv[2]) : kv[1] == "f" ? (object)float.Parse(kv[2], CultureInfo.InvariantCulture) : kv[2];
			}
		}

		public static void Save () {
			if (file == null) return;
			File.WriteAllLines(file, prefs.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t"
				+ Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}
	}

	// The Android ad plug-in: no network and no ads, it only keeps whether the ad was last shown or hidden.
	public class AndroidJavaObject {
		public static string lastCall;

		public AndroidJavaObject (string className) {
		}

		public void Call (string methodName) {
			lastCall = methodName;
		}
	}
}
