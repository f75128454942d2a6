// Stand-in for Unity's engine: a sphere collider; its radius grows with the largest axis of the world scale.
using System;

namespace UnityEngine
{
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

		float WorldRadius {
			get {
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		public override Bounds bounds {
			get { return new Bounds(WorldCenter, Vector3.one * (2 * WorldRadius)); }
		}

		internal override bool Cast(Ray ray, out float distance, out Vector3 normal)
		{
			Vector3 c = WorldCenter, o = ray.origin - c;
			float r = WorldRadius, b = Vector3.Dot(o, ray.direction), q = o.sqrMagnitude - r * r;
			float disc = b * b - q;
			distance = -b - (float)Math.Sqrt(Math.Max(disc, 0));
			normal = Vector3.zero;
			if (q < 0 || disc < 0 || distance < 0) {
				return false;
			}
			normal = (ray.origin + ray.direction * distance - c).normalized;
			return true;
		}
	}
}
