// Stand-in for the navigation library: NavigationAgentComponent, which takes move requests and hands them to the object's SteeringAgentComponent (a straight path, no planning).
using UnityEngine;

public class NavigationAgentComponent : MonoBehaviour
{
	// replanInterval: there is no plan to redo on a straight path.
	public bool MoveToPosition(Vector3 position, float replanInterval)
	{
		return Steer(null, position);
	}

	public bool MoveToGameObject(GameObject target, float replanInterval)
	{
		return target != null && Steer(target.transform, target.transform.position);
	}

	bool Steer(Transform target, Vector3 position)
	{
		SteeringAgentComponent steering = GetComponent<SteeringAgentComponent>();
		if (steering == null) {
			return false;
		}
		steering.Seek(target, position);
		return true;
	}
}
