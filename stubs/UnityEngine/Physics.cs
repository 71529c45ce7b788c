// Stand-in for the Unity engine's physics (Rigidbody, colliders, RaycastAll): the engine can't run here.
// Bodies move by their velocity each step, with no gravity; Engine.cs moves them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag, angularDrag;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += force / mass * Time.deltaTime;
		}
	}

	public abstract class Collider : Component
	{
		// The distance along the ray where it enters this collider, or a negative number.
		internal abstract float Enter(Vector3 origin, Vector3 direction);
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		// A ray that starts inside the sphere doesn't hit it.
		internal override float Enter(Vector3 origin, Vector3 direction)
		{
			Vector3 o = origin - transform.position;
			float b = Vector3.Dot(o, direction), c = Vector3.Dot(o, o) - radius * radius;
			if (c <= 0 || b * b < c)
				return -1;
			return -b - (float)Math.Sqrt(b * b - c);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
		public Rigidbody rigidbody => collider.rigidbody;
	}

	public static class Physics
	{
		// Every active collider the ray enters within maxDistance, nearest first.
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
		{
			direction = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject g in Engine.scene)
				foreach (Component c in g.components)
				{
					float d = c is Collider col && g.active ? col.Enter(origin, direction) : -1;
					if (d < 0 || d > maxDistance)
						continue;
					Vector3 point = origin + direction * d;
					hits.Add(new RaycastHit { collider = (Collider)c, point = point, distance = d, normal = (point - c.transform.position).normalized });
				}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}
	}
}
