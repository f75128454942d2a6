// Stand-in for Unity's engine: the base of the colliders (trigger flag, world bounds, raycasts).
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger { get; set; }
		public bool enabled { get; set; } = true;

		/// <summary>The world-space box around the collider.</summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		/// <summary>The Rigidbody on this object or the nearest parent.</summary>
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body != null) {
						return body;
					}
				}
				return null;
			}
		}

		/// <summary>This collider only, entered from outside, up to maxDistance.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float distance;
			Vector3 normal;
			if (!enabled || !gameObject.activeInHierarchy || !Cast(ray, out distance, out normal) || distance > maxDistance) {
				return false;
			}
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, normal = normal, distance = distance, collider = this };
			return true;
		}

		/// <summary>Where a ray with a unit direction enters the shape; the base shape is its bounds.</summary>
		internal virtual bool Cast(Ray ray, out float distance, out Vector3 normal)
		{
			return Slab(bounds.center, bounds.extents, ray.origin, ray.direction, out distance, out normal);
		}

		/// <summary>Entry of a ray into an axis-aligned box (centre, half size); false when the origin is inside or it misses.</summary>
		internal static bool Slab(Vector3 center, Vector3 half, Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			int axis = 0;
			distance = 0;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++) {
				float o = origin[i] - center[i], d = direction[i], h = half[i];
				if (Math.Abs(d) < 1e-9f) {
					if (o < -h || o > h) {
						return false;
					}
					continue;
				}
				float t0 = (-h - o) / d, t1 = (h - o) / d;
				if (t0 > t1) {
					float s = t0; t0 = t1; t1 = s;
				}
				if (t0 > near) {
					near = t0;
					axis = i;
				}
				far = Math.Min(far, t1);
			}
			distance = near;
			if (near < 0 || near > far) {
				return false;
			}
			normal[axis] = direction[axis] > 0 ? -1 : 1;
			return true;
		}
	}
}
