using UnityEngine;

[AddComponentMenu("Controller/Push Body")]
public class PushBody : MonoBehaviour
{
	public float pushPower = 2.0f;
	
	/// <summary>
	/// Pushes free rigidbodies sideways in the direction the controller moved.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
		Rigidbody body = hit.collider.attachedRigidbody;
		
		// no rigidbody
		if (body == null || body.isKinematic)
			return;
		
		// We dont want to push objects below us
		if (hit.moveDirection.y < -0.3F)
			return;
		
		// Calculate push direction from move direction, horizontal motion only
		Vector3 pushDir = new Vector3 (hit.moveDirection.x, 0.0F, hit.moveDirection.z);
		
		// Apply the push and take strength into account
		body.velocity = pushDir * pushPower;
	}
}
