// Stand-in for the Unity engine's player loop: it is not Unity. It keeps the scene, sends the script
// messages, steps time and a plain physics (velocity, gravity, drag, box and sphere overlaps), loads levels,
// and lets the host (example/, tests/) build scenes and feed touches, tilt, keys and pauses.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float Step = 0.02f;
		static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static int level = -1, pendingLevel = -1;
		static bool building;
		static readonly List<GameObject> toDestroy = new List<GameObject>();
		static Dictionary<long, Collider[]> pairs = new Dictionary<long, Collider[]>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// --- host ---

		public static void Reset(int seed) {
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
			levels.Clear();
			toDestroy.Clear();
			pairs.Clear();
			level = pendingLevel = -1;
			Time.time = 0;
			Time.timeScale = 1;
			Time.frameDelta = Step;
			Input.current = new Touch[0];
			Input.keysDown.Clear();
			Input.acceleration = Vector3.zero;
			PlayerPrefs.file = null;
			PlayerPrefs.values.Clear();
			Random.generator = new System.Random(seed);
			Screen.width = 480;
			Screen.height = 800;
		}

		public static void AddLevel(string name, Action build) { levels.Add(new KeyValuePair<string, Action>(name, build)); }
		public static void UsePrefsFile(string path) { PlayerPrefs.Load(path); }
		public static IDictionary<string, int> Prefs { get { return new SortedDictionary<string, int>(PlayerPrefs.values); } }
		public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

		public static GameObject Prefab(GameObject go) {
			go.inScene = false;
			scene.Remove(go);
			foreach (Transform t in go.transform.children) Prefab(t.gameObject);
			return go;
		}

		public static void Touch(float x, float y) { Input.current = new Touch[] { new Touch { position = new Vector2(x, y) } }; }
		public static void Release() { Input.current = new Touch[0]; }
		public static void Tilt(float x, float y) { Input.acceleration = new Vector3(x, y, 0); }
		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		public static void Pause(bool paused) {
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.gameObject.activeInHierarchy) Send(mb, "OnApplicationPause", typeof(bool), paused);
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
		}

		public static void LoadLevel(string name) { Load(IndexOf(name)); }

		// --- one frame ---

		public static void Frame() {
			Time.frameDelta = Step * Time.timeScale;
			Time.time += Time.frameDelta;
			Starts();
			// Each frame runs exactly one FixedUpdate pass with the same 0.02 s step, unlike
			// Unity, whose fixed step keeps its own clock and may run zero or several times in one
			// frame.
			if (Time.timeScale > 0) {
				Time.inFixedUpdate = true;
				foreach (MonoBehaviour mb in Behaviours())
					if (Live(mb) && mb.enabled) Send(mb, "FixedUpdate");
				Time.inFixedUpdate = false;
				Physics();
				Starts();
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (!Live(mb) || !mb.enabled) continue;
				if (!mb.started) {
					mb.started = true;
					Send(mb, "Start");
				}
				Send(mb, "Update");
			}
			Starts();
			Input.keysDown.Clear();
			foreach (GameObject go in toDestroy.ToArray()) Kill(go);
			toDestroy.Clear();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		static void Starts() {
			foreach (MonoBehaviour mb in Behaviours())
				if (Live(mb) && mb.enabled && mb.awoken && !mb.started) {
					mb.started = true;
					Send(mb, "Start");
				}
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Live(Component c) { return c.gameObject.inScene && !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

		// --- objects ---

		internal static int IndexOf(string name) {
			for (int i = 0; i < levels.Count; i++)
				if (levels[i].Key == name) return i;
			throw new ArgumentException("no level " + name);
		}

		static void Load(int index) {
			pendingLevel = -1;
			foreach (GameObject go in scene.ToArray())
				if (!go.destroyed && go.transform.parent == null) Kill(go);
			scene.Clear();
			toDestroy.Clear();
			pairs.Clear();
			level = index;
			Console.WriteLine("LoadLevel: " + levels[index].Key);
			building = true;
			try {
				levels[index].Value();
			} finally {
				building = false;
			}
			foreach (GameObject go in scene.ToArray())
				if (go.inScene && go.activeInHierarchy) Wake(go, false);
		}

		internal static void Register(GameObject go) {
			go.inScene = true;
			scene.Add(go);
		}

		static void Wake(GameObject go, bool again) {
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || (mb.awoken && !again)) continue;
				if (!mb.awoken) {
					mb.awoken = true;
					Send(mb, "Awake");
				}
				if (!go.activeInHierarchy) return;
				if (mb.enabled) Send(mb, "OnEnable");
			}
		}

		internal static void Activate(GameObject go, bool again) {
			if (building || !go.inScene || !go.activeInHierarchy) return;
			Wake(go, again);
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.active) Activate(t.gameObject, again);
		}

		internal static void Deactivate(GameObject go) {
			if (building || !go.inScene) return;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && mb.enabled) Send(mb, "OnDisable");
			}
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.active) Deactivate(t.gameObject);
		}

		internal static void Destroy(GameObject go) {
			if (go != null && !go.destroyed && !toDestroy.Contains(go)) toDestroy.Add(go);
		}

		static void Kill(GameObject go) {
			if (go.destroyed) return;
			if (go.inScene && go.activeInHierarchy) Deactivate(go);
			Drop(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static void Drop(GameObject go) {
			go.destroyed = true;
			scene.Remove(go);
			foreach (Transform t in go.transform.children) Drop(t.gameObject);
		}

		internal static GameObject Copy(GameObject original) {
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject clone = CopyTree(original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
			return clone;
		}

		static GameObject CopyTree(GameObject o, Transform parent, Dictionary<object, object> map) {
			GameObject g = new GameObject(o.name);
			g.tag = o.tag;
			g.active = o.active;
			if (parent != null) g.transform.parent = parent;
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localRotation = o.transform.localRotation;
			g.transform.localScale = o.transform.localScale;
			map[o] = g;
			map[o.transform] = g.transform;
			foreach (Component c in o.components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in o.transform.children) CopyTree(t.gameObject, g.transform, map);
			return g;
		}

		// Engine components keep all their values; scripts keep their public fields, as Unity serializes them.
		static void CopyFields(object from, object to, Dictionary<object, object> map) {
			// Private script fields marked SerializeField are not copied here, though Unity's
			// Instantiate copies them.
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Engine).Assembly;
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly | (engine ? BindingFlags.NonPublic : 0);
				foreach (FieldInfo f in t.GetFields(flags)) {
					if (f.IsInitOnly) continue;
					object v = f.GetValue(from);
					object mapped;
					if (v is Material) v = new Material { color = ((Material)v).color };
					else if (v != null && map.TryGetValue(v, out mapped)) v = mapped;
					f.SetValue(to, v);
				}
			}
		}

		// --- messages ---

		internal static void Send(Component c, string name) { Send(c, name, null, null); }

		internal static void Send(Component c, string name, Type type, object arg) {
			Type t = c.GetType();
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					type == null ? Type.EmptyTypes : new Type[] { type }, null);
				methods[key] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(c, type == null ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				Exception x = e.InnerException;
				string at = x.StackTrace == null ? "" : x.StackTrace.Split('\n')[0].Trim();
				Console.Error.WriteLine(t.Name + "." + name + ": " + x.GetType().Name + ": " + x.Message + " " + at);
			}
		}

		internal static void SendAll(GameObject go, string name, Type type, object arg) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) Send(c, name, type, arg);
		}

		// --- physics ---

		static void Physics() {
			// Bodies only move and overlaps only send messages; nothing stops colliding bodies or
			// pushes them apart, unlike Unity's physics.
			foreach (GameObject go in scene.ToArray()) {
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb == null || !go.activeInHierarchy) continue;
				Vector3 v = rb.velocity + rb.force * (Step / rb.mass);
				if (rb.useGravity) v = v + new Vector3(0, -9.81f, 0) * Step;
				v = v * Mathf.Clamp01(1 - rb.drag * Step);
				rb.velocity = v;
				rb.force = Vector3.zero;
				go.transform.position = go.transform.position + v * Step;
			}

			List<Collider> colliders = new List<Collider>();
			List<Vector3> centers = new List<Vector3>(), extents = new List<Vector3>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					if (col == null || !Valid(col)) continue;
					Vector3 s = go.transform.lossyScale;
					s = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
					colliders.Add(col);
					centers.Add(go.transform.TransformPoint(col.center));
					if (col is SphereCollider) {
						float r = ((SphereCollider)col).radius * Math.Max(s.x, Math.Max(s.y, s.z));
						extents.Add(new Vector3(r, r, r));
					} else {
						Vector3 h = Vector3.Scale(((BoxCollider)col).size, s) * 0.5f;
						// A rotated box is tested by the axis-aligned box around it, and a sphere
						// meeting a box is tested as a cube, so overlaps can be reported where
						// Unity would find none.
						float[,] m = go.transform.rotation.Matrix();
						extents.Add(new Vector3(
							Math.Abs(m[0, 0]) * h.x + Math.Abs(m[0, 1]) * h.y + Math.Abs(m[0, 2]) * h.z,
							Math.Abs(m[1, 0]) * h.x + Math.Abs(m[1, 1]) * h.y + Math.Abs(m[1, 2]) * h.z,
							Math.Abs(m[2, 0]) * h.x + Math.Abs(m[2, 1]) * h.y + Math.Abs(m[2, 2]) * h.z));
					}
				}

			Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject) continue;
					Vector3 d = centers[i] - centers[j], e = extents[i] + extents[j];
					bool touch = a is SphereCollider && b is SphereCollider
						? Vector3.Distance(centers[i], centers[j]) < e.x
						: Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
					if (touch) now[a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id] = new Collider[] { a, b };
				}

			Dictionary<long, Collider[]> before = pairs;
			pairs = now;
			foreach (KeyValuePair<long, Collider[]> kv in now) {
				Collider a = kv.Value[0], b = kv.Value[1];
				bool trigger = a.isTrigger || b.isTrigger;
				if (!trigger) {
					if (!before.ContainsKey(kv.Key)) {
						// Only OnCollisionEnter is ever sent for solid pairs; OnCollisionStay and
						// OnCollisionExit never arrive, unlike in Unity.
						SendAll(a.gameObject, "OnCollisionEnter", typeof(Collision), new Collision { gameObject = b.gameObject });
						SendAll(b.gameObject, "OnCollisionEnter", typeof(Collision), new Collision { gameObject = a.gameObject });
					}
					continue;
				}
				string message = before.ContainsKey(kv.Key) ? "OnTriggerStay" : "OnTriggerEnter";
				SendAll(a.gameObject, message, typeof(Collider), b);
				SendAll(b.gameObject, message, typeof(Collider), a);
			}
			foreach (KeyValuePair<long, Collider[]> kv in before) {
				Collider a = kv.Value[0], b = kv.Value[1];
				if (now.ContainsKey(kv.Key) || !(a.isTrigger || b.isTrigger) || !Valid(a) || !Valid(b)) continue;
				SendAll(a.gameObject, "OnTriggerExit", typeof(Collider), b);
				SendAll(b.gameObject, "OnTriggerExit", typeof(Collider), a);
			}
		}

		// A collider that is disabled, inactive or destroyed takes no part, and leaves its pairs silently.
		static bool Valid(Collider c) { return c.enabled && Live(c) && !toDestroy.Contains(c.gameObject); }
	}
}
