// Stand-in for UnityEngine's objects and components: GameObject, Transform, the behaviours and the
// plain holders (Light, AudioSource, TextMesh, GUIText, Renderer, Rigidbody, colliders). No drawing, no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be cloned here; passing a component fails the cast, whereas
			// Unity clones its GameObject and returns the matching component.
			GameObject clone = Engine.Copy((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Activate(clone, false);
			return clone;
		}

		/// <summary>
		/// Destroying a component does nothing here, while Unity removes that component.
		/// </summary>
		public static void Destroy(Object obj) { Engine.Destroy(obj as GameObject); }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, inScene, destroyed;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			// Neither Awake nor OnEnable is sent here, unlike Unity, which sends both at once when
			// the object is active.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activate(this, true);
			if (was && !activeInHierarchy) Engine.Deactivate(this);
		}

		public static GameObject Find(string name) {
			// The name is matched whole, so a path with slashes finds nothing here, while Unity's
			// Find follows it down the hierarchy.
			foreach (GameObject go in Engine.Objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public override string ToString() { return name; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>
		/// A message that no script takes is dropped silently here, while Unity's default logs an
		/// error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName) { Engine.SendAll(gameObject, methodName, null, null); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScale = Divide(s, value == null ? Vector3.one : value.lossyScale);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 TransformPoint(Vector3 p) {
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? local : parentTransform.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p) {
			if (parentTransform != null) p = parentTransform.InverseTransformPoint(p);
			return Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Translate(Vector3 v) { position = position + rotation * v; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		static Vector3 Divide(Vector3 a, Vector3 b) {
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}
	}

	public class Behaviour : Component {
		internal bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.inScene && gameObject.activeInHierarchy)
					Engine.Send(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public static Camera main {
			get {
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour {
		public float pitch = 1, volume = 1;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement {
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		public float drag, mass = 1;
		internal Vector3 force;
		public void AddForce(Vector3 f) { force = force + f; }
	}

	public class Collider : Component {
		static int count;
		internal readonly int id = ++count;
		public bool enabled = true, isTrigger;
		public Vector3 center;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;
	}

	public class Collision {
		/// <summary>
		/// Only the other object is carried, unlike Unity's Collision with contacts, relative
		/// velocity and collider.
		/// </summary>
		public GameObject gameObject { get; internal set; }
	}
}
