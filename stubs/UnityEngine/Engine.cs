// Stand-in for the Unity player: its loop of frames, the messages it sends to MonoBehaviours, their
// coroutines and invokes, and scene loading. The host (example/) and the tests drive it. Not
// Unity's code: a plain loop on simulated time, written from what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>Simulated seconds per frame.</summary>
		const float step = 0.02f;
		/// <summary>One builder per scene, which makes the scene's objects; names match in any case.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
		internal static bool building;
		internal static string nextScene;
		internal static int frame;
		internal static double clock;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A fresh world: no objects, no saved prefs, no scene.</summary>
		public static void Reset() {
			roots.Clear();
			doomed.Clear();
			routines.Clear();
			timers.Clear();
			operations.Clear();
			nextScene = null;
			quit = false;
			clock = 0;
			AudioListener.volume = 1;
			PlayerPrefs.Open(null);
			SceneManagement.SceneManager.active = null;
		}

		/// <summary>Takes an object out of the scene, as an asset that scripts copy.</summary>
		public static GameObject Prefab(GameObject go) {
			roots.Remove(go);
			go.asset = true;
			return go;
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / step) && !quit; i++) Frame();
		}

		public static void Frame() {
			frame++;
			Time.deltaTime = step;
			clock += step;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in Active()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour b && b.enabled) behaviours.Add(b);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started && Live(b)) {
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.started && Live(b) && b.enabled) Send(b, "Update");
			}
			foreach (Timer t in timers.ToArray()) {
				if (t.owner.destroyed) {
					timers.Remove(t);
				} else if (clock >= t.at - 1e-6) {
					timers.Remove(t);
					Send(t.owner, t.method);
				}
			}
			Resume(false);
			Resume(true);
			foreach (AsyncOperation op in operations.ToArray()) op.Tick();
			operations.RemoveAll(op => op.isDone);
			foreach (Object o in doomed.ToArray()) Kill(o);
			doomed.Clear();
			if (nextScene != null) Load();
		}

		/// <summary>Active objects, parents before their children.</summary>
		internal static IEnumerable<GameObject> Active() {
			Stack<GameObject> stack = new Stack<GameObject>();
			for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i]);
			while (stack.Count > 0) {
				GameObject go = stack.Pop();
				if (!go.activeSelf || go.destroyed) continue;
				yield return go;
				for (int i = go.children.Count - 1; i >= 0; i--) stack.Push(go.children[i]);
			}
		}

		/// <summary>Awake once for each new component on an active object; OnEnable for those, or,
		/// for an object just activated, for all that it made active.</summary>
		internal static void Awaken(GameObject root, bool activated = false) {
			List<Component> enabled = new List<Component>();
			foreach (GameObject go in Subtree(root)) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray()) {
					if (activated || !c.awoken) enabled.Add(c);
					if (c.awoken || c.destroyed) continue;
					c.awoken = true;
					Send(c, "Awake");
				}
			}
			foreach (Component c in enabled) {
				if (Live(c)) Send(c, "OnEnable");
			}
		}

		static List<GameObject> Subtree(GameObject root) {
			List<GameObject> all = new List<GameObject> { root };
			for (int i = 0; i < all.Count; i++) all.AddRange(all[i].children);
			return all;
		}

		static bool Live(Component c) {
			return !c.destroyed && c.gameObject.activeInHierarchy;
		}

		/// <summary>Calls a message by name, whatever its access, as Unity does.</summary>
		internal static void Send(Component target, string message) {
			Type type = target.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType) {
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, message)] = m;
			}
			if (m == null) return;
			object result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator routine) ((MonoBehaviour) target).StartCoroutine(routine);
		}

		internal static void Step(Routine r) {
			r.frame = frame;
			if (!r.body.MoveNext()) {
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds w) r.until = clock + w.seconds;
			if (!routines.Contains(r)) routines.Add(r);
		}

		static void Resume(bool endOfFrame) {
			foreach (Routine r in routines.ToArray()) {
				if (!Live(r.owner)) {
					routines.Remove(r);
					continue;
				}
				bool ready;
				switch (r.wait) {
					case WaitForEndOfFrame _: ready = endOfFrame; break;
					case WaitForSeconds _: ready = !endOfFrame && r.frame < frame && clock >= r.until - 1e-6; break;
					case AsyncOperation op: ready = !endOfFrame && op.isDone; break;
					case CustomYieldInstruction custom: ready = !endOfFrame && !custom.keepWaiting; break;
					default: ready = !endOfFrame && r.frame < frame; break;
				}
				if (ready) Step(r);
			}
		}

		static void Kill(Object o) {
			if (o.destroyed) return;
			if (o is Component c) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				Send(c, "OnDestroy");
				return;
			}
			GameObject go = (GameObject) o;
			if (go.parent != null) go.parent.children.Remove(go); else roots.Remove(go);
			foreach (GameObject each in Subtree(go)) {
				each.destroyed = true;
				foreach (Component part in each.components) {
					part.destroyed = true;
					if (part.awoken) Send(part, "OnDestroy");
				}
			}
		}

		/// <summary>The current scene's objects go, but those kept; the builder makes the new
		/// ones, then their Awake runs.</summary>
		internal static void Load() {
			string name = nextScene;
			nextScene = null;
			foreach (string scene in scenes.Keys) {
				if (string.Equals(scene, name, StringComparison.OrdinalIgnoreCase)) name = scene;
			}
			if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' has no builder");
			foreach (GameObject go in roots.ToArray()) {
				if (!go.kept) Kill(go);
			}
			SceneManagement.SceneManager.active = name;
			building = true;
			try {
				scenes[name]();
			} finally {
				building = false;
			}
			foreach (GameObject go in roots.ToArray()) Awaken(go);
		}

		/// <summary>Application.Quit: every behaviour hears OnApplicationQuit, and the run ends.</summary>
		internal static void Quit() {
			foreach (GameObject go in new List<GameObject>(Active())) {
				foreach (Component c in go.components.ToArray()) Send(c, "OnApplicationQuit");
			}
			quit = true;
		}
	}

	internal class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public object wait;
		public double until;
		public int frame;
	}

	internal class Timer {
		public MonoBehaviour owner;
		public string method;
		public double at;
	}
}
