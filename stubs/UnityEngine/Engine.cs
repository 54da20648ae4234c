// Stand-in for the Unity engine: the host's loop. The start (Player) fills Scenes, loads a level and calls RunFrame;
// here live the object registry, the lifecycle messages (by reflection, private methods too), coroutines, Invoke,
// SendMessage, Destroy, Instantiate as a deep copy, scene wiring of null serialized references and the OnGUI input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		// What each scene's root holds: scene name -> builder of its root objects (filled by the start).
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		// What the asset at a path holds where its art is not here (a prefab's objects and scripts, a material), as the start
		// says (filled by the start; null: a blank asset).
		public static Func<string, Object> Assets = aPath => null;
		// A new blank prefab: an asset never in the scene, whose scripts do not run until it is instantiated.
		public static GameObject Prefab(string name) => new GameObject(name, true) { m_blank = true };
		public static float DeltaTime = 1f / 30f;
		public static bool QuitRequested;
		public static string ResourcesPath = FindUp(Path.Combine("004_Cipher", "Resources"));
		public static string DataPath = Path.Combine(Path.GetTempPath(), "cipher-unity-data");

		static readonly List<GameObject> s_roots = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		// The same behaviours (in that order) by what a frame calls on them: not yet started, Update, LateUpdate, OnGUI; and by a
		// type FindObjectsOfType asked for. One destroyed, or on a prefab (an asset: never in the scene), stays until the next sweep.
		static readonly List<MonoBehaviour> s_unstarted = new List<MonoBehaviour>(), s_updates = new List<MonoBehaviour>(), s_lateUpdates = new List<MonoBehaviour>(), s_guis = new List<MonoBehaviour>();
		static readonly Dictionary<Type, List<MonoBehaviour>> s_ofType = new Dictionary<Type, List<MonoBehaviour>>();
		static readonly Dictionary<Type, List<MonoBehaviour>[]> s_typeLists = new Dictionary<Type, List<MonoBehaviour>[]>();
		static bool s_dropped;
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string name, float at, float repeat)> s_invokes = new List<(MonoBehaviour, string, float, float)>();
		static readonly List<(Object obj, float at)> s_destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
		static bool s_inFrame, s_cloning;
		static string s_pendingLevel;
		static AsyncOperation s_pendingOp;
		internal static int s_frame;
		internal static float s_time, s_unscaledTime;

		static string FindUp(string rel) {
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, rel))) return Path.Combine(d.FullName, rel);
			return rel;
		}

		// ---- objects ----
		internal static void AddRoot(GameObject go) { if (!s_roots.Contains(go)) s_roots.Add(go); }
		internal static void RemoveRoot(GameObject go) => s_roots.Remove(go);
		public static IEnumerable<GameObject> Roots() => s_roots.Where(Object.Alive).ToArray();
		internal static IEnumerable<MonoBehaviour> Behaviours => s_behaviours;
		public static IEnumerable<GameObject> AllObjects() {
			var all = new List<GameObject>();
			foreach (GameObject r in s_roots) if (Object.Alive(r)) r.transform.WalkInto(all);
			return all.ToArray();
		}
		// The first active object of that name, in AllObjects' order.
		internal static GameObject FindActive(string name) {
			foreach (GameObject r in s_roots) {
				GameObject found = Object.Alive(r) ? r.transform.FindActive(name) : null;
				if (found != null) return found;
			}
			return null;
		}
		// The behaviours of a type, as FindObjectsOfType finds them (alive, their object active), in s_behaviours' order.
		internal static IEnumerable<MonoBehaviour> ActiveOfType(Type type) {
			if (!s_ofType.TryGetValue(type, out List<MonoBehaviour> list)) {
				s_ofType[type] = list = s_behaviours.Where(b => type.IsInstanceOfType(b) && !Gone(b)).ToList();
				s_typeLists.Clear();
			}
			int gone = 0;
			foreach (MonoBehaviour b in list) {
				if (Gone(b)) gone++;
				else if (b.m_gameObject.m_active) yield return b;
			}
			if (gone > 16 && gone * 2 > list.Count) list.RemoveAll(Gone);
		}
		static bool Gone(MonoBehaviour b) => b.m_destroyed || b.m_gameObject.m_prefab;
		// Drops from the lists the behaviours destroyed or on a prefab since the last sweep (none is being gone through).
		static void Sweep() {
			s_unstarted.RemoveAll(b => b.m_started || Gone(b));
			if (!s_dropped) return;
			s_dropped = false;
			foreach (List<MonoBehaviour> list in new[] { s_behaviours, s_updates, s_lateUpdates, s_guis }) list.RemoveAll(Gone);
		}

		internal static Component AddComponent(GameObject go, Type type, bool wire) {
			if (type == typeof(Transform)) return go.transform;
			foreach (Type t in Required(type))
				if (go.GetComponents(t).Length == 0) AddComponent(go, t, wire);
			var c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = go;
			go.m_components.Add(c);
			if (c is MonoBehaviour mb && !go.m_prefab) AddBehaviour(mb);
			if (wire) Wire(c);
			if (go.m_active && !s_cloning) Awaken(c);
			return c;
		}

		// The components a type's [RequireComponent] names, in order (kept per type).
		static readonly Dictionary<Type, Type[]> s_required = new Dictionary<Type, Type[]>();
		static Type[] Required(Type type) => s_required.TryGetValue(type, out Type[] required) ? required : s_required[type] =
			type.GetCustomAttributes(typeof(RequireComponent), true).Cast<RequireComponent>().SelectMany(rc => new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 }).Where(t => t != null).ToArray();

		static void AddBehaviour(MonoBehaviour mb) {
			Type type = mb.GetType();
			s_behaviours.Add(mb);
			s_unstarted.Add(mb);
			if (FindMethod(type, "Update") != null) s_updates.Add(mb);
			if (FindMethod(type, "LateUpdate") != null) s_lateUpdates.Add(mb);
			if (FindMethod(type, "OnGUI") != null) s_guis.Add(mb);
			if (!s_typeLists.TryGetValue(type, out List<MonoBehaviour>[] lists))
				s_typeLists[type] = lists = s_ofType.Where(kv => kv.Key.IsAssignableFrom(type)).Select(kv => kv.Value).ToArray();
			foreach (List<MonoBehaviour> list in lists) list.Add(mb);
		}

		static void Awaken(Component c) {
			if (!(c is Behaviour b) || b.m_awoken || !Object.Alive(b)) return;
			b.m_awoken = true;
			Call(b, "Awake");
			if (b.enabled && b.gameObject.m_active && Object.Alive(b)) Call(b, "OnEnable");
		}

		// Sends Awake/OnEnable or OnDisable to the objects under go whose activity in the hierarchy changed.
		internal static void RefreshActive(GameObject go) {
			if (s_cloning) return;
			foreach (Transform t in go.transform.Walk()) {
				GameObject g = t.gameObject;
				bool now = !g.m_destroyed && g.ComputeActive();
				if (now == g.m_active) continue;
				g.m_active = now;
				foreach (Component c in g.m_components.ToArray()) {
					if (now) { if (!((c as Behaviour)?.m_awoken ?? true)) Awaken(c); else if (c is Behaviour b && b.enabled) Call(b, "OnEnable"); }
					else {
						if (c is Behaviour b && b.m_awoken && b.enabled) Call(b, "OnDisable");
						if (c is MonoBehaviour mb) StopCoroutines(mb, x => true);
					}
				}
			}
		}

		// ---- scene wiring: a null serialized reference to a Component or GameObject gets a new child holding it
		// (not one hidden from the inspector: no scene fills that), a prefab a blank prefab; a null serialized array or list becomes empty ----
		static readonly List<Type> s_wiring = new List<Type>();
		const int MaxWireDepth = 6;
		static void Wire(Component c) {
			if (s_wiring.Count >= MaxWireDepth) return;
			s_wiring.Add(c.GetType());
			try {
				foreach (FieldInfo f in SerializedFields(c.GetType())) {
					Type ft = f.FieldType;
					if ((ft.IsArray || IsList(ft)) && f.GetValue(c) == null) {
						f.SetValue(c, ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
						continue;
					}
					// A prefab (by its name) is an asset, not an object of the scene: a blank one, which gets what its instances ask for.
					if (typeof(Object).IsAssignableFrom(ft) && (f.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0 || f.Name.StartsWith("m_pfb"))) {
						if (f.GetValue(c) == null) f.SetValue(c, Resources.Blank(f.Name, ft));
						continue;
					}
					bool isGo = ft == typeof(GameObject);
					if (!isGo && (!typeof(Component).IsAssignableFrom(ft) || ft.IsAbstract || ft.ContainsGenericParameters || ft == typeof(Component) || ft == typeof(Behaviour) || ft == typeof(MonoBehaviour)
						|| ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null) == null)) continue;
					if (s_wiring.Contains(ft) || f.IsDefined(typeof(HideInInspector), true) || Object.Alive(f.GetValue(c) as Object)) continue;
					var child = new GameObject(f.Name);
					child.transform.SetParent(c.transform, false);
					f.SetValue(c, isGo ? child : (object)AddComponent(child, ft, true));
				}
			} finally { s_wiring.RemoveAt(s_wiring.Count - 1); }
		}

		// A type's fields, its base types' after its own (kept per type).
		static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>(), s_serialized = new Dictionary<Type, FieldInfo[]>(), s_copied = new Dictionary<Type, FieldInfo[]>();
		static IEnumerable<FieldInfo> AllFields(Type t) => s_fields.TryGetValue(t, out FieldInfo[] all) ? all : s_fields[t] = DeclaredFields(t).ToArray();
		static IEnumerable<FieldInfo> DeclaredFields(Type t) {
			for (; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
		// Fields a scene file would hold: public or [SerializeField], not [NonSerialized], outside the engine, not a many-dimensional array.
		static IEnumerable<FieldInfo> SerializedFields(Type t) => s_serialized.TryGetValue(t, out FieldInfo[] fields) ? fields : s_serialized[t] = AllFields(t).Where(f =>
			f.DeclaringType.Assembly != typeof(Engine).Assembly && !f.IsInitOnly && !f.IsNotSerialized && !(f.FieldType.IsArray && f.FieldType.GetArrayRank() > 1) &&
			(f.IsPublic || f.IsDefined(typeof(SerializeField), true))).ToArray();

		// ---- reflection messages ----
		internal static MethodInfo FindMethod(Type type, string name) {
			if (s_methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition);
				if (found != null) break;
			}
			return s_methods[(type, name)] = found;
		}

		static object Invoke(object target, MethodInfo m, object value) {
			try {
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) return m.Invoke(target, null);
				Type pt = ps[0].ParameterType;
				if (value == null && pt.IsValueType) value = Activator.CreateInstance(pt);
				return m.Invoke(target, new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			} catch (ArgumentException e) {
				Debug.LogException(e);
			}
			return null;
		}

		// Calls a message on one object if it has it; Start may be a coroutine.
		internal static object Call(object target, string name, object value = null) {
			MethodInfo m = FindMethod(target.GetType(), name);
			if (m == null) return null;
			object r = Invoke(target, m, value);
			if (r is IEnumerator e && target is MonoBehaviour mb && Object.Alive(mb)) StartCoroutine(mb, e, null);
			return r;
		}

		internal static void Send(IList<GameObject> objects, string name, object value, SendMessageOptions options) {
			bool received = false;
			foreach (GameObject go in objects) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_components.ToArray()) {
					if (!(c is MonoBehaviour) || !Object.Alive(c)) continue;
					MethodInfo m = FindMethod(c.GetType(), name);
					if (m == null) continue;
					received = true;
					object r = Invoke(c, m, value);
					if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e, null);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver && objects.Count > 0)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		static void SendAll(string name, object value) {
			foreach (MonoBehaviour b in s_behaviours.ToArray())
				if (Object.Alive(b) && b.gameObject.activeInHierarchy) Call(b, name, value);
		}

		// ---- coroutines and Invoke ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { m_owner = owner, m_name = name, m_root = routine };
			c.m_stack.Push(routine);
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c) {
			while (!c.m_done) {
				IEnumerator top = c.m_stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); } catch (Exception e) { Debug.LogException(e); Finish(c); return; }
				if (c.m_done) return;
				if (!moved) {
					c.m_stack.Pop();
					if (c.m_stack.Count == 0) { Finish(c); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { c.m_stack.Push(nested); continue; }
				if (y is Coroutine co && co.m_done) continue;
				c.m_wait = y;
				c.m_frame = s_frame;
				if (y is WaitForSeconds w) c.m_until = s_time + w.m_seconds;
				return;
			}
		}

		static void Finish(Coroutine c) { c.m_done = true; s_coroutines.Remove(c); }

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which) {
			foreach (Coroutine c in s_coroutines.ToArray()) if (c.m_owner == (object)owner && which(c)) Finish(c);
		}

		static bool Ready(Coroutine c, bool endOfFrame) {
			object y = c.m_wait;
			if (y is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (y is Coroutine co) return co.m_done;
			if (y is WWW www) return www.isDone;
			if (y is AsyncOperation op) return op.isDone;
			if (s_frame <= c.m_frame) return false;
			if (y is WaitForSeconds) return s_time >= c.m_until;
			return true;
		}

		static void RunCoroutines(bool endOfFrame) {
			foreach (Coroutine c in s_coroutines.ToArray()) {
				if (c.m_done) continue;
				if (!Object.Alive(c.m_owner) || !c.m_owner.gameObject.activeInHierarchy) { Finish(c); continue; }
				if (Ready(c, endOfFrame)) Step(c);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float delay, float repeat) => s_invokes.Add((owner, name, s_time + delay, repeat));
		internal static void CancelInvoke(MonoBehaviour owner, string name) => s_invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.name == name));
		internal static bool IsInvoking(MonoBehaviour owner, string name) => s_invokes.Any(i => i.owner == (object)owner && i.name == name);

		static void RunInvokes() {
			foreach (var i in s_invokes.ToArray()) {
				if (!s_invokes.Contains(i) || i.at > s_time) continue;
				s_invokes.Remove(i);
				if (!Object.Alive(i.owner)) continue;
				if (i.repeat >= 0) s_invokes.Add((i.owner, i.name, i.at + Math.Max(i.repeat, DeltaTime), i.repeat));
				if (i.owner.gameObject.activeInHierarchy) Call(i.owner, i.name);
			}
		}

		// ---- destruction ----
		internal static void DestroyLater(Object obj, float t) => s_destroys.Add((obj, s_time + t));

		internal static void DestroyNow(Object obj) {
			if (!Object.Alive(obj)) return;
			if (obj is GameObject go) {
				Transform[] all = go.transform.Walk().ToArray();
				foreach (Transform t in all)
					foreach (Component c in t.gameObject.m_components.ToArray()) {
						if (c is Behaviour b && b.m_awoken && b.enabled && t.gameObject.m_active) Call(b, "OnDisable");
					}
				foreach (Transform t in all) {
					t.gameObject.m_active = false;
					foreach (Component c in t.gameObject.m_components.ToArray()) DropComponent(c);
					t.gameObject.m_destroyed = true;
				}
				Transform p = go.transform.parent;
				if (p != null) p.m_children.Remove(go.transform);
				s_roots.Remove(go);
			} else if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not permitted.");
			} else if (obj is Component comp) {
				if (comp is Behaviour b && b.m_awoken && b.enabled && comp.gameObject.m_active) Call(b, "OnDisable");
				DropComponent(comp);
				comp.gameObject.m_components.Remove(comp);
			} else obj.m_destroyed = true;
		}

		static void DropComponent(Component c) {
			if (c.m_destroyed) return;
			if (c is Behaviour b && b.m_awoken) Call(b, "OnDestroy");
			if (c is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvoke(mb, null); s_dropped = true; }
			c.m_destroyed = true;
		}

		// ---- Instantiate: a deep copy of the object tree with references inside it pointing into the copy ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation) {
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) {
				Object copy = original is Material m ? new Material(m) : original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>();
			GameObject root;
			s_cloning = true;
			try {
				root = CopyTree(src, null, map);
				foreach (var kv in map.ToArray())
					if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, kv.Value, map);
			} finally { s_cloning = false; }
			root.name = src.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			foreach (Transform t in root.transform.Walk()) t.gameObject.m_active = false;
			RefreshActive(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map) {
			var go = new GameObject(src.name);
			map[src] = go;
			map[src.transform] = go.transform;
			go.tag = src.tag; go.layer = src.layer; go.m_blank = src.m_blank;
			if (!src.activeSelf) go.SetActive(false);
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.m_components)
				if (!(c is Transform) && Object.Alive(c)) {
					Component n = AddComponent(go, c.GetType(), false);
					if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
					map[c] = n;
				}
			foreach (Transform child in src.transform.m_children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		// The game's own fields are copied when serialized, as a scene file would hold them; the stand-ins (this engine's
		// components and the other libraries) keep all their state but what is [NonSerialized] and the object's bookkeeping.
		static readonly Type[] s_bookkeeping = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };
		static void CopyFields(object src, object dst, Dictionary<object, object> map) {
			foreach (FieldInfo f in CopiedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map));
		}
		static FieldInfo[] CopiedFields(Type type) {
			if (s_copied.TryGetValue(type, out FieldInfo[] copied)) return copied;
			var list = new List<FieldInfo>();
			foreach (FieldInfo f in AllFields(type)) {
				if (f.IsNotSerialized || s_bookkeeping.Contains(f.DeclaringType)) continue;
				Type ft = f.FieldType;
				bool copyable = ft.IsValueType || ft == typeof(string) || typeof(Object).IsAssignableFrom(ft) || ft.IsArray || IsList(ft) || IsSerializableClass(ft);
				if (!IsGameAssembly(f.DeclaringType.Assembly) || (!f.IsInitOnly && copyable && (f.IsPublic || f.IsDefined(typeof(SerializeField), true))))
					list.Add(f);
			}
			return s_copied[type] = list.ToArray();
		}
		static bool IsGameAssembly(Assembly a) => a.GetName().Name == "Cipher" || a.GetName().Name == "NEHsp";
		static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
		static bool IsSerializableClass(Type t) => t.IsClass && t.IsSerializable && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);

		static object CopyValue(object v, Dictionary<object, object> map) {
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (map.TryGetValue(v, out object done)) return done;
			if (v is Object) return v;
			Type t = v.GetType();
			if (v is Array a) {
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = n;
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (IsList(t)) {
				var n = (IList)Activator.CreateInstance(t);
				map[v] = n;
				foreach (object o in (IList)v) n.Add(CopyValue(o, map));
				return n;
			}
			if (IsSerializableClass(t)) {
				object n = Activator.CreateInstance(t, true);
				map[v] = n;
				CopyFields(v, n, map);
				return n;
			}
			return v;
		}

		// ---- levels ----
		internal static AsyncOperation LoadLevel(string name) {
			var op = new AsyncOperation();
			if (s_inFrame) { s_pendingLevel = name; s_pendingOp = op; } else { LoadNow(name); op.isDone = true; }
			return op;
		}

		static void LoadNow(string name) {
			if (!Scenes.TryGetValue(name, out Action build)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (GameObject go in Roots()) if (!go.m_keep) DestroyNow(go);
			Application.s_levelName = name;
			Application.s_level = Scenes.Keys.ToList().IndexOf(name);
			build();
			SendAll("OnLevelWasLoaded", Application.s_level);
		}

		// ---- the frame ----
		public static void RunFrame() {
			s_frame++;
			s_time += DeltaTime * Time.timeScale;
			s_unscaledTime += DeltaTime;
			s_inFrame = true;
			try {
				Sweep();
				for (int i = 0, n = s_unstarted.Count; i < n; i++) {
					MonoBehaviour b = s_unstarted[i];
					if (Object.Alive(b) && !b.m_started && b.isActiveAndEnabled) { b.m_started = true; Call(b, "Start"); }
				}
				Pass(s_updates, "Update");
				RunInvokes();
				RunCoroutines(false);
				Pass(s_lateUpdates, "LateUpdate");
				Gui.BeginFrame();
				Pass(s_guis, "OnGUI");
				Gui.EndFrame();
				RunCoroutines(true);
				foreach (var d in s_destroys.ToArray())
					if (d.at <= s_time) { s_destroys.Remove(d); DestroyNow(d.obj); }
			} finally { s_inFrame = false; }
			if (s_pendingLevel != null) {
				string level = s_pendingLevel; AsyncOperation op = s_pendingOp;
				s_pendingLevel = null; s_pendingOp = null;
				LoadNow(level);
				op.isDone = true;
			}
		}

		public static void RunFrames(int n) { for (int i = 0; i < n && !QuitRequested; i++) RunFrame(); }

		// The behaviours that have the message (a list only grows while it is gone through: one added is not started yet).
		static void Pass(List<MonoBehaviour> behaviours, string message) {
			for (int i = 0, n = behaviours.Count; i < n; i++) {
				MonoBehaviour b = behaviours[i];
				if (Object.Alive(b) && b.m_started && b.isActiveAndEnabled) Call(b, message);
			}
		}

		// The application going to the background and back, and quitting.
		public static void Pause(bool paused) => SendAll("OnApplicationPause", paused);
		public static void Quit() { QuitRequested = true; SendAll("OnApplicationQuit", null); }

		// ---- OnGUI input: a click names a button's text; a typed text goes to the field drawn after the label of that name ----
		public static void Click(string text) => Gui.s_nextClick.Enqueue(text);
		public static void Type(string name, string text) => Gui.s_nextTyped.Enqueue((name, text));
		public static IReadOnlyList<string> GuiShown => Gui.s_shown;
		// A tap on the screen, on no object in particular: the mouse button is down in the next frame (at a point: also one
		// finger lifted there).
		internal static int s_tapFrame = -1;
		internal static Vector2? s_tapAt;
		public static void Tap(Vector2? at = null) { s_tapFrame = s_frame + 1; s_tapAt = at; }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour m_owner;
		internal string m_name;
		internal IEnumerator m_root;
		internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal object m_wait;
		internal int m_frame;
		internal float m_until;
		internal bool m_done;
	}
	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public class AsyncOperation : YieldInstruction {
		public bool isDone { get; internal set; }
		public float progress => isDone ? 1f : 0f;
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
	}
}
