// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		// Set when Destroy takes effect (end of frame) or at Engine.Reset.
		internal bool destroyed;
		internal int id = Engine.NextId();

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		internal static bool Alive(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null) return !Alive(b);
			if ((object)b == null) return !Alive(a);
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (other != null && (object)o == null) return false;
			return this == o;
		}

		public override int GetHashCode()
		{
			return id;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, true, position, rotation);
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Clone(original, false, Vector3.zero, Quaternion.identity);
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.QueueDestroy(obj);
		}

		internal Object CopyShallow()
		{
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isTemplate;
		bool _activeSelf = true;
		Transform _transform;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			Engine.scene.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform p = _transform.parent;
				return _activeSelf && ((object)p == null || p.gameObject.activeInHierarchy);
			}
		}

		// Unity 4's obsolete property: reads activeInHierarchy, writes SetActive.
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			_activeSelf = value;
			if (value) Engine.AwakeTree(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetActiveTree(this, state);
			if (state) Engine.AwakeTree(this);
		}

		static void SetActiveTree(GameObject go, bool state)
		{
			go._activeSelf = state;
			foreach (Transform child in go._transform.children)
			{
				SetActiveTree(child.gameObject, state);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			// Joints need a rigidbody (Unity's RequireComponent).
			if (typeof(Joint).IsAssignableFrom(typeof(T)) && GetComponent<Rigidbody>() == null) AddComponent<Rigidbody>();
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.go = this;
			components.Add(c);
			if (!isTemplate && activeInHierarchy) Engine.Awake(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				T t = c as T;
				if ((object)t != null) return t;
			}
			return null;
		}

		// Depth first, this object first; inactive objects are skipped, as in Unity 4.
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy) return null;
			T t = GetComponent<T>();
			if ((object)t != null) return t;
			foreach (Transform child in _transform.children)
			{
				t = child.gameObject.GetComponentInChildren<T>();
				if ((object)t != null) return t;
			}
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		// Active scene objects only, by name.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.scene)
			{
				// Compares whole names only, unlike Unity, where a name containing '/' is followed
				// as a path through the hierarchy.
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An unknown tag gives an empty array here, unlike Unity, which throws when the tag is
			// not defined.
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.scene)
			{
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			}
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return go.GetComponentInChildren<T>();
		}

		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Animation animation { get { return go.GetComponent<Animation>(); } }
		public Camera camera { get { return go.GetComponent<Camera>(); } }

		// Engine hooks: fix up own state after Instantiate copied the fields; advance once a frame.
		internal virtual void OnCloned()
		{
		}

		internal virtual void Tick(float deltaTime)
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
