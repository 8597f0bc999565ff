// A stand-in for Unity's engine (not Unity itself): objects, components, behaviours and coroutines,
// written from what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum HideFlags { None, HideInHierarchy }

	public class Object {
		string objectName;
		internal bool gone;
		public HideFlags hideFlags;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// as in Unity, a destroyed object equals null
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.gone, bNull = b is null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Engine.doomed.Add(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyImmediate(Object obj) { Engine.Remove(obj); }

		public static void DontDestroyOnLoad(Object target) {
			Component c = target as Component;
			(c is null ? (GameObject)target : c.gameObject).keep = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject go = new GameObject(source.name + "(Clone)");
			go.tag = source.tag;
			go.transform.position = position;
			go.transform.rotation = rotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				// A shallow copy, so arrays and lists are shared with the original, where Unity
				// copies serialized fields. Clearing awake means Awake does not run inside this
				// call, while Unity runs it before Instantiate returns.
				Component copy = (Component)c.MemberwiseClone();
				copy.awake = copy.started = false;
				go.Attach(copy);
			}
			return go;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool keep, prefab;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		public GameObject gameObject { get { return this; } }

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(r.type) is null) AddComponent(r.type);
			}
			// Awake is not called here, unlike Unity's AddComponent.
			return Attach((Component)Activator.CreateInstance(type));
		}

		internal Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (!prefab) Engine.all.Add(c);
			return c;
		}

		/// <summary>
		/// Transform is not in components, so GetComponent&lt;Transform&gt;() gives null here,
		/// unlike Unity.
		/// </summary>
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		/// <summary>
		/// An undefined tag gives null or an empty array here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(o => o.tag == tag).ToArray(); }

		// calls the method of that name on each script of the object, with value if it takes one
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Send(b, methodName, value);
		}
	}

	public class Component : Object {
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
	}

	public class Behaviour : Component {
		bool on = true;
		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (awake && !gone) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		// runs the routine to its first yield now, the rest in the frames to come
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopAllCoroutines() {
			foreach (Coroutine c in Engine.coroutines) if (c.owner == this) c.done = true;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		object wait;

		internal void Step() {
			Coroutine inner = wait as Coroutine;
			if (inner != null && !inner.done) return;
			// Only an unfinished Coroutine delays MoveNext. Waits such as WaitForSeconds, which
			// Unity honours, do not delay it here.
			if (routine.MoveNext()) wait = routine.Current; else done = true;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Setting parent moves nothing with it, unlike Unity, where children follow their parent.
		/// </summary>
		public Transform parent;

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class HideInInspector : Attribute {}
}
