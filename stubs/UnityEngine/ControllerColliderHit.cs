// Stand-in for Unity's engine: what a character controller ran into while moving.
namespace UnityEngine
{
	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public Vector3 moveDirection { get; internal set; }
	}
}
