// Stand-in for Unity's objects: Object, GameObject, the components and the hierarchy. Not Unity's
// code: only the members that the scripts and the host call, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// There is no == overload, so a destroyed object does not compare equal to null as it does in
	/// Unity.
	/// </summary>
	public class Object {
		/// <summary>
		/// A component's name is its own value here, null unless set; in Unity a component's name
		/// is its GameObject's.
		/// </summary>
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>Removed at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj) {
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component) target).gameObject;
			go.Root().kept = true;
		}

		public static Object FindObjectOfType(Type type) {
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Active()) {
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			return found.ToArray();
		}

		/// <summary>Copies a GameObject with its children and components; references that point
		/// inside the original are pointed at the copy.</summary>
		public static T Instantiate<T>(T original) where T : Object {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			// Only a GameObject can be copied here: a component throws on this cast, which Unity
			// accepts. The copy also keeps the source's name, whereas Unity adds "(Clone)".
			GameObject copy = CopyTree((GameObject) (Object) original, null, map);
			foreach (Object o in map.Values) {
				if (o is Component c) CopyFields(c, map);
			}
			Engine.roots.Add(copy);
			if (!Engine.building) Engine.Awaken(copy);
			return (T) (Object) copy;
		}

		static GameObject CopyTree(GameObject source, GameObject parent, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name, false);
			map[source] = go;
			go.activeSelf = source.activeSelf;
			go.parent = parent;
			parent?.children.Add(go);
			foreach (Component c in source.components) {
				Component clone = (Component) c.MemberwiseClone();
				clone.awoken = clone.started = false;
				map[c] = clone;
				go.components.Add(clone);
			}
			go.transform = (Transform) go.components[0];
			foreach (GameObject child in source.children) CopyTree(child, go, map);
			return go;
		}

		static void CopyFields(object target, Dictionary<Object, Object> map) {
			for (Type t = target.GetType(); t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					f.SetValue(target, CopyValue(f.GetValue(target), map));
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map) {
			switch (value) {
				case Object o:
					return map.TryGetValue(o, out Object mapped) ? mapped : o;
				case Delegate d:
					Delegate result = null;
					foreach (Delegate call in d.GetInvocationList()) {
						result = Delegate.Combine(result, call.Target is Object o && map.ContainsKey(o) ? Delegate.CreateDelegate(d.GetType(), map[o], call.Method) : call);
					}
					return result;
				case Array a:
					Array array = (Array) a.Clone();
					for (int i = 0; i < array.Length; i++) array.SetValue(CopyValue(a.GetValue(i), map), i);
					return array;
				case IList list:
					IList copy = (IList) Activator.CreateInstance(list.GetType());
					foreach (object item in list) copy.Add(CopyValue(item, map));
					return copy;
			}
			if (value == null || value is string || value.GetType().IsValueType || !value.GetType().IsDefined(typeof(SerializableAttribute), false)) return value;
			object clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
			CopyFields(clone, map);
			return clone;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parent;
		internal bool kept, asset;

		public Transform transform { get; internal set; }
		public bool activeSelf { get; internal set; } = true;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) : this(name, true) {
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		/// <summary>An object outside the scene: a copy being made, or an asset.</summary>
		internal GameObject(string name, bool scene) {
			this.name = name;
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (parent != null ? parent.activeInHierarchy : !asset); }
		}

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy && !Engine.building) Engine.Awaken(this, true);
		}

		/// <summary>Adding a Transform's subclass (a RectTransform) replaces the Transform.</summary>
		public T AddComponent<T>() where T : Component {
			T c = (T) Activator.CreateInstance(typeof(T));
			c.gameObject = this;
			if (c is Transform t) {
				t.localPosition = transform.localPosition;
				components[0] = transform = t;
			} else {
				components.Add(c);
			}
			if (!Engine.building && activeInHierarchy) Engine.Awaken(this);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T found) return found;
			}
			return default(T);
		}

		/// <summary>Finds an active object by name; a name with '/' is a path down the hierarchy.</summary>
		public static GameObject Find(string name) {
			string[] path = name.Split('/');
			foreach (GameObject go in Engine.Active()) {
				if (go.name != path[0]) continue;
				GameObject found = go;
				for (int i = 1; found != null && i < path.Length; i++) {
					found = found.children.Find(child => child.name == path[i] && child.activeSelf);
				}
				if (found != null) return found;
			}
			return null;
		}

		internal GameObject Root() {
			return parent == null ? this : parent.Root();
		}

		internal void SetParent(GameObject value) {
			if (parent != null) parent.children.Remove(this); else Engine.roots.Remove(this);
			parent = value;
			if (parent != null) parent.children.Add(this); else Engine.roots.Add(this);
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Only stores the flag; Unity also calls OnEnable or OnDisable when it changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class Transform : Component {
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		Transform parentTransform {
			get { return gameObject.parent?.transform; }
		}

		public Vector3 position {
			// Adds up the parents' local positions only, while Unity also applies each parent's
			// scale and rotation.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Keeps the world position, as Unity does by default.</summary>
		public void SetParent(Transform parent) {
			Vector3 world = position;
			gameObject.SetParent(parent?.gameObject);
			position = world;
		}
	}

	public class RectTransform : Transform {
	}
}
