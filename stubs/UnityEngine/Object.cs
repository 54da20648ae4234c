// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject.
// The lifecycle (Awake, OnEnable, Start, Update, ...) is driven by Engine.cs; messages are found by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		static int s_nextId;
		int m_id = ++s_nextId;
		string m_name;
		internal bool m_destroyed;

		public virtual string name { get => m_name ?? ""; set => m_name = value; }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() => m_id;
		internal Object ShallowCopy() { var o = (Object)MemberwiseClone(); o.m_id = ++s_nextId; return o; }

		internal static bool Alive(Object o) => !(o is null) && !o.m_destroyed;
		// Unity's "fake null": a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool an = !Alive(a), bn = !Alive(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);
		public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
		public override int GetHashCode() => m_id;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.DestroyLater(obj, t); }
		public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
		/// <summary>
		/// The flag is ignored in this stub; Unity refuses to destroy an asset unless
		/// allowDestroyingAssets is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Engine.DestroyNow(obj);
		/// <summary>
		/// This stub marks the root of the object's hierarchy as kept, even when called on a child;
		/// Unity applies DontDestroyOnLoad only to root objects and warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_keep = true;
		}

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null);

		public static Object FindObjectOfType(Type type) =>
			typeof(MonoBehaviour).IsAssignableFrom(type) ? Engine.ActiveOfType(type).FirstOrDefault() : FindObjectsOfType(type).FirstOrDefault();
		// The array's element type is the type asked for (so that "as T[]" holds).
		public static Object[] FindObjectsOfType(Type type) {
			IEnumerable<Component> all = typeof(MonoBehaviour).IsAssignableFrom(type) ? Engine.ActiveOfType(type) : Engine.AllObjects().SelectMany(go => go.m_components)
				.Where(c => type.IsInstanceOfType(c) && Alive(c) && c.m_gameObject.m_active);
			Component[] found = all.ToArray();
			var result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
	}

	public class Component : Object {
		internal GameObject m_gameObject;
		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject?.transform;
		public override string name { get => m_gameObject?.name ?? ""; set { if (m_gameObject != null) m_gameObject.name = value; } }
		public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
		public bool CompareTag(string t) => m_gameObject.tag == t;

		public T GetComponent<T>() => m_gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => m_gameObject.GetComponent(type);
		public Component GetComponent(string type) => m_gameObject.GetComponent(type);
		public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
		public Component[] GetComponents(Type type) => m_gameObject.GetComponents(type);
		public T GetComponentInChildren<T>() => m_gameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => m_gameObject.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type type) => m_gameObject.GetComponentInChildren(type);
		public T[] GetComponentsInChildren<T>() => m_gameObject.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => m_gameObject.GetComponentsInChildren(type, includeInactive);
		public T GetComponentInParent<T>() => m_gameObject.GetComponentInParent<T>();
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => m_gameObject.GetComponentsInParent<T>(includeInactive);

		public void SendMessage(string methodName) => m_gameObject.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => m_gameObject.SendMessage(methodName, value);
		public void SendMessage(string methodName, SendMessageOptions options) => m_gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => m_gameObject.SendMessage(methodName, value, options);
		public void BroadcastMessage(string methodName) => m_gameObject.BroadcastMessage(methodName);
		public void BroadcastMessage(string methodName, object parameter) => m_gameObject.BroadcastMessage(methodName, parameter);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => m_gameObject.BroadcastMessage(methodName, options);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => m_gameObject.BroadcastMessage(methodName, parameter, options);
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_gameObject.SendMessageUpwards(methodName, value, options);

		// Unity 4 shortcuts to sibling components.
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public Light light => GetComponent<Light>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
	}

	public class Behaviour : Component {
		bool m_enabled = true;
		internal bool m_awoken;
		public bool enabled {
			get => m_enabled;
			set {
				if (m_enabled == value) return;
				m_enabled = value;
				if (m_awoken && m_gameObject != null && m_gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled => m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour {
		internal bool m_started;
		public bool useGUILayout { get; set; } = true;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value) {
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object r = m.GetParameters().Length == 0 ? m.Invoke(this, null) : m.Invoke(this, new[] { value });
			return r is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
		public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.m_name == methodName);
		public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.m_root == routine);
		public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, c => c == routine);
		public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => Engine.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
		public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
		public static void print(object message) => Debug.Log(message);
	}

	public class ScriptableObject : Object {
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type) {
			var o = (ScriptableObject)Activator.CreateInstance(type, true);
			Engine.Call(o, "Awake");
			Engine.Call(o, "OnEnable");
			return o;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> m_components = new List<Component>();
		readonly Transform m_transform;
		bool m_activeSelf = true;
		internal bool m_active;     // active in the hierarchy as last seen by the lifecycle
		internal bool m_prefab;     // an asset: never in the scene
		internal bool m_blank;      // a blank prefab (or an instance of one): GetComponent adds what it lacks
		internal bool m_keep;       // DontDestroyOnLoad

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false) {
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool prefab) {
			this.name = name;
			m_prefab = prefab;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			m_active = !prefab;
			if (!prefab) Engine.AddRoot(this);
		}

		public Transform transform => m_transform;
		public GameObject gameObject => this;
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool isStatic { get; set; }
		public bool CompareTag(string t) => tag == t;
		public bool activeSelf => m_activeSelf;
		public bool activeInHierarchy => !m_destroyed && ComputeActive();
		internal bool ComputeActive() {
			if (!m_activeSelf || m_prefab) return false;
			Transform p = m_transform.parent;
			return p == null || p.gameObject.ComputeActive();
		}
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value) {
			if (m_activeSelf == value || m_destroyed) return;
			m_activeSelf = value;
			Engine.RefreshActive(this);
		}
		public void SetActiveRecursively(bool value) {
			foreach (Transform t in m_transform.Walk()) t.gameObject.m_activeSelf = value;
			Engine.RefreshActive(this);
		}

		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public Light light => GetComponent<Light>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => Engine.AddComponent(this, type, true);

		Component Find(Type type, bool add) {
			foreach (Component c in m_components) if (type.IsInstanceOfType(c) && Alive(c)) return c;
			// On a blank prefab or its instance, this stub adds a missing non-abstract component
			// type and returns it, so GetComponent and GetComponentInChildren can create
			// components; Unity's lookups never add one and give null.
			if (add && m_blank && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
			return null;
		}
		public T GetComponent<T>() => (T)(object)Find(typeof(T), true);
		public Component GetComponent(Type type) => Find(type, true);
		public Component GetComponent(string type) => m_components.FirstOrDefault(c => Alive(c) && c.GetType().Name == type);
		public T[] GetComponents<T>() => m_components.Where(c => c is T && Alive(c)).Cast<T>().ToArray();
		public Component[] GetComponents(Type type) => m_components.Where(c => type.IsInstanceOfType(c) && Alive(c)).ToArray();

		IEnumerable<Component> InChildren(Type type, bool includeInactive, bool first = false) {
			var found = new List<Component>();
			m_transform.InChildren(type, includeInactive, found, first);
			return found;
		}
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component GetComponentInChildren(Type type, bool includeInactive = false) {
			Component c = InChildren(type, includeInactive, true).FirstOrDefault();
			return c == null && m_blank ? Find(type, true) : c;
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => InChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => InChildren(type, includeInactive).ToArray();
		public T GetComponentInParent<T>() {
			for (Transform t = m_transform; t != null; t = t.parent)
				if (t.gameObject.activeInHierarchy) { Component c = t.gameObject.Find(typeof(T), false); if (c != null) return (T)(object)c; }
			return default(T);
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false) {
			var list = new List<T>();
			for (Transform t = m_transform; t != null; t = t.parent)
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.Send(new[] { this }, methodName, value, options);
		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) =>
			Engine.Send(m_transform.Walk().Select(t => t.gameObject).ToList(), methodName, parameter, options);
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			var list = new List<GameObject>();
			for (Transform t = m_transform; t != null; t = t.parent) list.Add(t.gameObject);
			Engine.Send(list, methodName, value, options);
		}

		public static GameObject Find(string name) {
			if (name.Contains("/")) {
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject r in Engine.Roots())
					if (r.name == parts[0] && r.activeInHierarchy) {
						Transform t = parts.Length > 1 ? r.transform.Find(parts[1]) : r.transform;
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			return Engine.FindActive(name);
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.AllObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		/// <summary>
		/// This stub adds the filter, renderer and collider without assigning a mesh or material,
		/// which Unity does. It uses a BoxCollider for every type except Sphere, whereas Unity
		/// gives capsules and cylinders a CapsuleCollider and planes and quads a MeshCollider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) {
			var go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			go.AddComponent(type == PrimitiveType.Sphere ? typeof(SphereCollider) : typeof(BoxCollider));
			return go;
		}
	}
}
