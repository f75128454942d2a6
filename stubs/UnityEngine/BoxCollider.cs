// Stand-in for Unity's engine: a box collider, turned and scaled with its transform.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		internal Vector3 center { get; set; }
		public Vector3 size { internal get; set; } = Vector3.one;

		public override Bounds bounds {
			get {
				Vector3 min = Vector3.one * float.PositiveInfinity, max = -min;
				for (int i = 0; i < 8; i++) {
					Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
					Vector3 p = transform.TransformPoint(center + Vector3.Scale(corner, size));
					for (int a = 0; a < 3; a++) {
						min[a] = System.Math.Min(min[a], p[a]);
						max[a] = System.Math.Max(max[a], p[a]);
					}
				}
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}

		// The ray is taken into the box's own space, where the box is axis-aligned; distances stay world distances.
		internal override bool Cast(Ray ray, out float distance, out Vector3 normal)
		{
			Transform t = transform;
			Vector3 origin = t.InverseTransformPoint(ray.origin);
			Vector3 direction = t.InverseTransformPoint(ray.origin + ray.direction) - origin;
			if (!Slab(center, size * 0.5f, origin, direction, out distance, out normal)) {
				return false;
			}
			normal = (t.TransformPoint(center + normal) - t.TransformPoint(center)).normalized;
			return true;
		}
	}
}
