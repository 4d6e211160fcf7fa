// Stand-in for Unity 4's physics: colliders with real bounds, ray casts against box and sphere
// colliders, rigidbodies that keep what is set on them, and the camera's screen/world mapping. There
// is no simulation: the host delivers trigger and collision messages itself.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds(transform.position, Abs(transform.lossyScale)); } }
		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
		/// <summary>
		/// Mesh colliders fall back to this box from position and scale, unlike Unity, which tests
		/// the mesh itself.
		/// </summary>
		internal virtual float Intersect(Ray ray) { return bounds.Intersect(ray); }

		internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
		internal Vector3 WorldCenter(Vector3 center) { return transform.position + transform.rotation * Vector3.Scale(transform.lossyScale, center); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Rotation is ignored, so ray casts meet an unturned box, unlike Unity, which tests the
		/// box as rotated.
		/// </summary>
		public override Bounds bounds { get { return new Bounds(WorldCenter(center), Abs(Vector3.Scale(transform.lossyScale, size))); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		float WorldRadius { get { Vector3 s = Abs(transform.lossyScale); return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
		public override Bounds bounds { get { float d = 2 * WorldRadius; return new Bounds(WorldCenter(center), new Vector3(d, d, d)); } }

		internal override float Intersect(Ray ray)
		{
			Vector3 oc = ray.origin - WorldCenter(center);
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - WorldRadius * WorldRadius;
			float disc = b * b - c;
			if (disc < 0) return -1;
			float t = -b - (float)Math.Sqrt(disc);
			// A ray starting inside the sphere hits at distance 0, unlike Unity, whose ray casts
			// miss a collider holding the origin.
			return t >= 0 ? t : (c <= 0 ? 0 : -1);
		}
	}

	public class MeshCollider : Collider { }

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool hit = false;
			foreach (GameObject go in Engine.Objects)
			{
				if (go.destroyed || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled) continue;
					float t = col.Intersect(ray);
					if (t < 0 || t > distance || (hit && t >= hitInfo.distance)) continue;
					hit = true;
					hitInfo = new RaycastHit { point = ray.GetPoint(t), collider = col, distance = t };
				}
			}
			return hit;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void MovePosition(Vector3 position) { transform.position = position; }
		/// <summary>One physics step's worth of the force, on a mass of 1.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		/// <summary>
		/// The position is ignored, so no torque arises, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
	}

	public class Collision
	{
		/// <summary>A collision with other at point, as the host delivers it.</summary>
		public Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
		public GameObject gameObject { get; private set; }
		public ContactPoint[] contacts { get; private set; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		public float fov { get { return fieldOfView; } set { fieldOfView = value; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy) { Camera c = go.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// The camera's rect is ignored and the whole screen is the viewport, unlike Unity.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = 2 * p.x / Screen.width - 1, ny = 2 * p.y / Screen.height - 1;
			Vector3 dir = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((v.x / (v.z * TanHalf * Aspect) + 1) / 2 * Screen.width, (v.y / (v.z * TanHalf) + 1) / 2 * Screen.height, v.z);
		}
	}
}
