// Stand-in for the Unity engine's own side: the player loop that runs frames of a fixed step, the prefabs kept
// out of the scene, the Resources folder, and Instantiate's copy. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static int frame;

		// An inactive object kept out of the scene: its scripts never run and nothing finds it.
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name);
			g.SetActive(false);
			scene.Remove(g);
			return g;
		}

		public static void AddResource(string name, Object obj) { Resources.loaded[name] = obj; }

		public static void Clear()
		{
			scene.Clear();
			destroys.Clear();
			Resources.loaded.Clear();
			PlayerPrefs.values.Clear();
			frame = 0;
			Time.time = 0;
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
				Frame();
		}

		// One frame: Start where due, FixedUpdate, the bodies move, Update, timers, then due Destroys.
		static void Frame()
		{
			foreach (MonoBehaviour m in Live())
				if (!m.started)
				{
					m.started = true;
					m.Send("Start");
				}
			foreach (MonoBehaviour m in Live())
				m.Send("FixedUpdate");
			foreach (GameObject g in scene.ToArray())
				if (g.active && g.rigidbody)
					g.transform.position += g.rigidbody.velocity * Step;
			foreach (MonoBehaviour m in Live())
				m.Send("Update");
			foreach (MonoBehaviour m in Live())
				m.RunTimers();
			foreach (var d in destroys.ToArray())
				if (d.due <= Time.time && destroys.Remove(d))
					Kill(d.obj);
			Time.time = ++frame / 50f;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in scene.ToArray())
				foreach (Component c in g.components)
					if (g.active && c is MonoBehaviour m && m.enabled)
						live.Add(m);
			return live;
		}

		static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is not GameObject g)
				return;
			scene.Remove(g);
			g.components.ForEach(c => c.destroyed = true);
			g.transform.children.ForEach(t => Kill(t.gameObject));
		}

		// A copy with its children: fresh components of the same types, public fields copied, as Unity's
		// serialisation does. It is inactive until the caller activates it.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(parent != null && original.activeSelf);
			copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(n, f.GetValue(c));
				copy.AddComponent(n);
			}
			foreach (Transform child in original.transform.children)
				Clone(child.gameObject, copy.transform);
			return copy;
		}
	}
}
