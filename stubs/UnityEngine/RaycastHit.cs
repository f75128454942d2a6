// Stand-in for Unity's engine: what a raycast hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		internal Vector3 normal { get; set; }
		internal float distance { get; set; }
		public Collider collider { get; internal set; }
	}
}
