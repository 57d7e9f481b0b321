// Stand-in for the Unity engine: the player loop, the scene, messages, cloning and destroying.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// One thing drawn during the last Repaint.
	public class DrawRecord
	{
		public string image;
		public Rect rect;
		public bool button;
		public string text;
		public Color color;
	}

	// The stand-in's own control surface, for the player program and the tests.
	public static class Engine
	{
		internal const float FrameSeconds = 1f / 30f;
		const double FixedStep = 0.02;

		public static Action<string> OnLog = Print;

		internal static List<GameObject> scene = new List<GameObject>();
		internal static bool inFixedStep;
		internal static Vector2 pressPoint;

		static int _lastId;
		static List<GameObject> _templates = new List<GameObject>();
		static List<Object> _doomed = new List<Object>();
		static List<DrawRecord> _drawn = new List<DrawRecord>();
		static double _fixedTime;
		static float _nextX;
		static float _nextY;
		static bool _nextPressed;
		static Dictionary<Type, Dictionary<string, MethodInfo>> _methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		static Engine()
		{
			Reset();
		}

		static void Print(string line)
		{
			Console.Out.WriteLine(line);
		}

		public static void Log(string line)
		{
			if (OnLog != null) OnLog(line);
		}

		public static List<DrawRecord> Drawn { get { return _drawn; } }

		// Empties the scene and the templates; resets time, input, random, preferences.
		public static void Reset()
		{
			// Old references die without messages.
			foreach (GameObject go in scene)
			{
				Forget(go);
			}
			foreach (GameObject go in _templates)
			{
				Forget(go);
			}
			scene.Clear();
			_templates.Clear();
			_doomed.Clear();
			_drawn.Clear();
			_fixedTime = 0;
			inFixedStep = false;
			Time.frames = 0;
			Time.elapsed = 0;
			Time.frameDelta = 0f;
			Time.timeScale = 1f;
			_nextX = _nextY = 0f;
			_nextPressed = false;
			Input.mouse = Vector3.zero;
			Input.held = Input.down = Input.up = false;
			pressPoint = Vector2.zero;
			Event.current = null;
			GUI.ResetState();
			RenderSettings.skybox = null;
			Random.source = new System.Random(1);
			Physics.Reset();
			Resources.Reset();
			PlayerPrefs.Load();
		}

		// Pixels from the bottom left; used by the next Frame.
		public static void SetMouse(float x, float y, bool pressed)
		{
			_nextX = x;
			_nextY = y;
			_nextPressed = pressed;
		}

		// Takes a hierarchy out of the scene: a template, as a prefab asset is.
		public static void MakePrefab(GameObject go)
		{
			go.isTemplate = true;
			scene.Remove(go);
			if ((object)go.transform.parent == null || !go.transform.parent.gameObject.isTemplate) _templates.Add(go);
			foreach (Transform child in go.transform.children)
			{
				MakePrefab(child.gameObject);
			}
		}

		public static void Frame()
		{
			Time.frames++;
			Time.frameDelta = FrameSeconds * Time.timeScale;
			Time.elapsed += Time.frameDelta;
			List<EventType> events = ReadMouse();

			Broadcast(null);
			_fixedTime += Time.frameDelta;
			while (_fixedTime >= FixedStep - 1e-6)
			{
				_fixedTime -= FixedStep;
				inFixedStep = true;
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				inFixedStep = false;
			}
			Broadcast("Update");
			foreach (Component c in Snapshot())
			{
				if (Runs(c)) c.Tick(Time.frameDelta);
			}
			Broadcast("LateUpdate");
			foreach (EventType type in events)
			{
				Event e = new Event();
				e.type = type;
				Event.current = e;
				if (type == EventType.Repaint) _drawn.Clear();
				Broadcast("OnGUI");
			}
			Event.current = null;

			while (_doomed.Count > 0)
			{
				Object o = _doomed[0];
				_doomed.RemoveAt(0);
				Kill(o);
			}
		}

		internal static int NextId()
		{
			return ++_lastId;
		}

		internal static Vector2 GuiPoint(Vector3 mouse)
		{
			return new Vector2(mouse.x, Screen.height - mouse.y);
		}

		internal static void Record(string image, Rect rect, bool button, string text, Color color)
		{
			DrawRecord r = new DrawRecord();
			r.image = image;
			r.rect = rect;
			r.button = button;
			r.text = text;
			r.color = color;
			_drawn.Add(r);
		}

		// The frame's mouse edges and its GUI events (one input event at most, then Repaint).
		static List<EventType> ReadMouse()
		{
			Vector3 old = Input.mouse;
			bool was = Input.held;
			Input.mouse = new Vector3(_nextX, _nextY, 0f);
			Input.held = _nextPressed;
			Input.down = Input.held && !was;
			Input.up = !Input.held && was;
			List<EventType> events = new List<EventType>();
			if (Input.down)
			{
				pressPoint = GuiPoint(Input.mouse);
				GUI.hotControl = 0;
				events.Add(EventType.MouseDown);
			}
			else if (Input.up)
			{
				events.Add(EventType.MouseUp);
			}
			else if (Input.held && Input.mouse != old)
			{
				events.Add(EventType.MouseDrag);
			}
			events.Add(EventType.Repaint);
			return events;
		}

		// -------- messages --------

		static List<Component> Snapshot()
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in scene)
			{
				list.AddRange(go.components);
			}
			return list;
		}

		// Alive, awoken, in the scene, on an active object, and enabled when it is a Behaviour.
		static bool Runs(Component c)
		{
			if (c.destroyed || !c.awoken || c.go.isTemplate || !c.go.activeInHierarchy) return false;
			Behaviour b = c as Behaviour;
			return (object)b == null || b.enabled;
		}

		// Sends a frame message to every running script, starting it first if needed.
		// A null message only runs the pending Starts.
		static void Broadcast(string message)
		{
			foreach (Component c in Snapshot())
			{
				if (!(c is MonoBehaviour) || !Runs(c)) continue;
				if (!c.started)
				{
					c.started = true;
					Send(c, "Start", null);
					if (!Runs(c)) continue;
				}
				if (message == null) continue;
				if (message == "OnGUI") GUI.ResetState();
				Send(c, message, null);
			}
		}

		internal static void Awake(Component c)
		{
			c.awoken = true;
			Send(c, "Awake", null);
		}

		// Awake for components not yet awake on the active scene objects of a hierarchy.
		internal static void AwakeTree(GameObject go)
		{
			if (go.isTemplate || go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!c.awoken && !c.destroyed) Awake(c);
			}
			foreach (Transform child in go.transform)
			{
				AwakeTree(child.gameObject);
			}
		}

		// To every script on an active scene object, enabled or not (contact messages).
		internal static void SendToObject(GameObject go, string message, object arg)
		{
			if (go.destroyed || go.isTemplate || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour && c.awoken && !c.destroyed) Send(c, message, arg);
			}
		}

		// Calls the method by name at any access level, searching the base classes too.
		// An exception in a script is logged and the frame goes on, as in Unity.
		static void Send(Component c, string message, object arg)
		{
			Type argType = arg == null ? null : (arg is Collision ? typeof(Collision) : typeof(Collider));
			MethodInfo m = FindMethod(c.GetType(), message, argType);
			if (m == null) return;
			try
			{
				m.Invoke(c, arg == null ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Log("EXCEPTION " + e.InnerException);
			}
		}

		static MethodInfo FindMethod(Type type, string message, Type argType)
		{
			Dictionary<string, MethodInfo> known;
			if (!_methods.TryGetValue(type, out known))
			{
				known = new Dictionary<string, MethodInfo>();
				_methods[type] = known;
			}
			MethodInfo found;
			if (known.TryGetValue(message, out found)) return found;
			Type[] args = argType == null ? Type.EmptyTypes : new Type[] { argType };
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethod(message, flags, null, args, null);
				if (found != null) break;
			}
			known[message] = found;
			return found;
		}

		// -------- destroying --------

		internal static void QueueDestroy(Object o)
		{
			if (!Object.Alive(o) || _doomed.Contains(o)) return;
			GameObject go = o as GameObject;
			Component c = o as Component;
			if ((object)go != null && go.isTemplate) return;
			if ((object)c != null && (c is Transform || c.go.isTemplate)) return;
			_doomed.Add(o);
		}

		// OnDestroy to the awoken scripts, then the object (and its hierarchy) is gone.
		static void Kill(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if ((object)go == null)
			{
				Component c = o as Component;
				if ((object)c != null)
				{
					if (c.awoken) Send(c, "OnDestroy", null);
					c.go.components.Remove(c);
				}
				o.destroyed = true;
				return;
			}
			Transform parent = go.transform.parent;
			if ((object)parent != null) parent.children.Remove(go.transform);
			KillTree(go);
		}

		static void Forget(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children)
			{
				Forget(child.gameObject);
			}
		}

		static void KillTree(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c.awoken && !c.destroyed) Send(c, "OnDestroy", null);
			}
			foreach (Transform child in go.transform)
			{
				KillTree(child.gameObject);
			}
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			go.destroyed = true;
			scene.Remove(go);
		}

		// -------- cloning --------

		// Copies the hierarchy of a GameObject (or of a component's object), remaps references into
		// it, places it, puts it in the scene and wakes it. Other assets are copied plainly.
		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			Component comp = original as Component;
			GameObject source = (object)comp != null ? comp.go : original as GameObject;
			if ((object)source == null)
			{
				Object copy = original.CopyShallow();
				copy.id = NextId();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(new Same());
			GameObject root = CopyTree(source, map);
			root.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (!(o is Transform) && o is Component) Remap(o, map);
			}
			if (place)
			{
				root.transform.position = position;
				root.transform.rotation = rotation;
			}
			else
			{
				root.transform.position = source.transform.position;
				root.transform.rotation = source.transform.rotation;
			}
			AwakeTree(root);
			return (object)comp != null ? map[comp] : root;
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			if (!source.activeSelf) go.SetActive(false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.CopyShallow();
				k.id = NextId();
				k.go = go;
				k.awoken = false;
				k.started = false;
				k.OnCloned();
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject copy = CopyTree(child.gameObject, map);
				copy.transform.SetParent(go.transform, false);
			}
			return go;
		}

		// Fields that point into the copied hierarchy now point at the copies. Arrays and lists
		// get their own copy (Unity serialises them), with their elements remapped.
		static void Remap(Object target, Dictionary<Object, Object> map)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(flags))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(target);
					if (v == null) continue;
					Type vt = v.GetType();
					if (vt.IsArray)
					{
						IList copy = (IList)((Array)v).Clone();
						for (int i = 0; i < copy.Count; i++)
						{
							copy[i] = MapOne(copy[i], map);
						}
						f.SetValue(target, copy);
					}
					else if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
					{
						IList copy = (IList)Activator.CreateInstance(vt);
						foreach (object item in (IList)v)
						{
							copy.Add(MapOne(item, map));
						}
						f.SetValue(target, copy);
					}
					else if (v is Object)
					{
						f.SetValue(target, MapOne(v, map));
					}
				}
			}
		}

		static object MapOne(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			Object mapped;
			if ((object)o != null && map.TryGetValue(o, out mapped)) return mapped;
			return v;
		}

		// Compares by reference (Object's own == treats destroyed objects as null).
		class Same : IEqualityComparer<Object>
		{
			public bool Equals(Object a, Object b)
			{
				return (object)a == (object)b;
			}

			public int GetHashCode(Object o)
			{
				return o.id;
			}
		}
	}
}
