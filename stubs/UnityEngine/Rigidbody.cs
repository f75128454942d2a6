// Stand-in for Unity's engine: a rigidbody, moved by its velocity each physics step (no gravity: the game is seen from above).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }
		internal float mass { get; set; } = 1;

		/// <summary>A force over one fixed step (ForceMode.Force).</summary>
		public void AddForce(Vector3 force)
		{
			velocity += force / mass * Time.fixedDeltaTime;
		}
	}
}
