// Stand-in for the game engine's physics and camera (UnityEngine), plain: bodies move by their
// forces and gravity each fixed step, colliders are spheres, and rays run along +z from the camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag;
		public bool isKinematic;
		public Vector3 centerOfMass;
		public Vector3 velocity;
		internal Vector3 force;

		public void AddForce(Vector3 f) { force += f; }
		public void AddRelativeForce(Vector3 f) { force += transform.rotation * f; }
	}

	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;

		internal float worldRadius { get { return radius * transform.scaleFactor; } }

		// The nearest body on this object or above it.
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			Vector3 toCenter = transform.position - ray.origin;
			float along = Vector3.Dot(toCenter, ray.direction);
			float miss2 = Vector3.Dot(toCenter, toCenter) - along * along;
			float r = worldRadius;
			if (miss2 > r * r) return false;
			float t = along - (float)Math.Sqrt(r * r - miss2);
			// A ray that starts inside the sphere hits it at distance 0, at the ray's origin. In
			// Unity, a ray that starts inside a collider does not detect that collider.
			if (t < 0) t = 0;
			if (t > distance || along + r < 0) return false;
			hitInfo.point = ray.origin + ray.direction * t;
			hitInfo.distance = t;
			hitInfo.collider = this;
			return true;
		}
	}

	public class SphereCollider : Collider { }

	public class Collision
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() {
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in Host.objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider && c) all.Add((Collider)c);
			return all;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders()) {
				RaycastHit h;
				if (c.Raycast(ray, out h, distance) && (!found || h.distance < hitInfo.distance)) {
					hitInfo = h;
					found = true;
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return Colliders().FindAll(c => Vector3.Distance(c.transform.position, position) <= radius + c.worldRadius).ToArray();
		}

		// One fixed step: moves the bodies, then tells both sides of each new overlap.
		internal static void Step(float dt) {
			foreach (GameObject g in Host.objects.ToArray()) {
				Rigidbody rb = g.GetComponent<Rigidbody>();
				if (!rb || !g.activeInHierarchy) continue;
				if (!rb.isKinematic) {
					rb.velocity += (rb.force / rb.mass + gravity) * dt;
					rb.velocity *= Mathf.Clamp01(1 - rb.drag * dt);
					g.transform.position += rb.velocity * dt;
				}
				rb.force = Vector3.zero;
			}
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((!ra && !rb) || ra == rb) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.worldRadius + b.worldRadius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) {
						Host.Message(a.gameObject, "OnTriggerEnter", b);
						Host.Message(b.gameObject, "OnTriggerEnter", a);
					}
					else {
						Host.Message(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
						Host.Message(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			touching = now;
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get {
				foreach (Object c in FindObjectsOfType(typeof(Camera)))
					if (((Camera)c).tag == "MainCamera") return (Camera)c;
				return null;
			}
		}

		// One screen pixel is one world unit: the ray starts at (x, y, camera z) and runs along +z.
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}
}
