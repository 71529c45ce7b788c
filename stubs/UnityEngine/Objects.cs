// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform, MonoBehaviour
// and its messages, timers and coroutines): the engine can't run here. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a missing or destroyed object counts as false.
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast accepts only a GameObject, while Unity's Instantiate can also take a
			// component and copy its object.
			GameObject copy = Engine.Clone((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Every copy is activated here; Unity's Instantiate keeps the original's active state,
			// so an inactive prefab gives an inactive copy.
			copy.SetActive(true);
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) { Engine.destroys.Add((obj, Time.time + t)); }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject g in Engine.scene)
				foreach (Component c in g.components)
					if (g.active && type.IsInstanceOfType(c))
						return c;
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		internal bool active => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.active);
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();

		// Activating a loaded object wakes its scripts: Awake once, OnEnable each time, children too.
		public void SetActive(bool value)
		{
			bool was = active;
			activeSelf = value;
			if (!was && active)
				Wake();
		}

		void Wake()
		{
			foreach (Component c in components.ToArray())
				Wake(c);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake();
		}

		static void Wake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null)
				return;
			if (!m.awoken)
			{
				m.awoken = true;
				m.Send("Awake");
			}
			if (m.enabled)
				m.Send("OnEnable");
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(new T());

		internal Component AddComponent(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (active)
				Wake(c);
			return c;
		}

		/// <summary>
		/// This matches the exact name only; Unity's GameObject.Find also takes a path such as
		/// Parent/Child.
		/// </summary>
		public static GameObject Find(string name) => Engine.scene.Find(g => g.active && g.name == name);

		/// <summary>
		/// An undefined tag just finds nothing in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.active && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		readonly List<(string name, float due, float rate)> invokes = new List<(string, float, float)>();
		readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();

		// Messages are found by name on the script's class, private ones included.
		internal object Send(string message)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return m?.Invoke(this, null);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add((methodName, Time.time + time, repeatRate));
		}

		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.name == methodName); }

		public void StartCoroutine(string methodName) { Resume((IEnumerator)Send(methodName)); }

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		// Runs the invokes and coroutines that are due; a repeat rate of 0 or less calls once.
		internal void RunTimers()
		{
			foreach (var i in invokes.ToArray())
			{
				if (i.due > Time.time || !invokes.Remove(i))
					continue;
				if (i.rate > 0)
					invokes.Add((i.name, i.due + i.rate, i.rate));
				Send(i.name);
			}
			foreach (var r in routines.ToArray())
				if (r.due <= Time.time && routines.Remove(r))
					Resume(r.routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		// A child's pose follows its parent's position and rotation; scale is left out.
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
			set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		// Setting the parent keeps the world pose.
		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParent(Transform value)
		{
			_parent?.children.Remove(this);
			_parent = value;
			_parent?.children.Add(this);
		}

		public Transform root => _parent == null ? this : _parent.root;

		public void LookAt(Transform target) { LookAt(target, Vector3.up); }
		// The callers' worldUp is always Vector3.up, the only one this stand-in keeps to.
		public void LookAt(Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	// A perspective camera with a 60° vertical field of view.
	public class Camera : Behaviour
	{
		/// <summary>
		/// The aspect is fixed at 16:9 unless set; Unity's camera takes its aspect from the screen
		/// or render target.
		/// </summary>
		public float aspect = 16f / 9;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = p.z * (float)Math.Tan(Math.PI / 6);
			return new Vector3(0.5f + p.x / (h * aspect) / 2, 0.5f + p.y / h / 2, p.z);
		}
	}

	public class AudioClip : Object
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The attribute does nothing here; in Unity it makes AddComponent also add the required
		/// component.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime is always 0.02 here; Unity's deltaTime is the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime => Engine.Step;
		public static float time { get; internal set; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		public static Object Load(string path) => loaded.GetValueOrDefault(path);
	}

	// Kept in memory: a saved game lasts as long as the program.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out object v) ? (int)v : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) => values.TryGetValue(key, out object v) ? (string)v : "";
		public static void SetString(string key, string value) { values[key] = value; }
	}
}
