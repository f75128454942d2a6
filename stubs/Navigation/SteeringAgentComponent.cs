// Stand-in for the navigation library: SteeringAgentComponent, which walks its object on the ground plane straight to the goal, turning toward it.
using System;
using UnityEngine;

public class SteeringAgentComponent : MonoBehaviour
{
	public float m_maxSpeed = 1;
	public float m_lookSpeed = 360;
	Transform goalObject;
	Vector3 goal;
	bool steering;

	// Goal: a moving target's transform, else the fixed position.
	internal void Seek(Transform target, Vector3 position)
	{
		goalObject = target;
		goal = position;
		steering = true;
	}

	public void StopSteering()
	{
		steering = false;
	}

	// Each frame (scaled time): up to m_maxSpeed units toward the goal, up to m_lookSpeed degrees of turn;
	// within 0.1 it stops and sends OnNavigationRequestSucceeded.
	void Update()
	{
		if (!steering) {
			return;
		}
		if (goalObject != null) {
			goal = goalObject.position;
		}
		Transform tr = transform;
		Vector3 pos = tr.position;
		float dx = goal.x - pos.x, dz = goal.z - pos.z;
		float dist = MathF.Sqrt(dx * dx + dz * dz);
		float step = Math.Min(m_maxSpeed * Time.deltaTime, dist);
		if (dist > 0) {
			tr.position = new Vector3(pos.x + dx * step / dist, pos.y, pos.z + dz * step / dist);
			Vector3 e = tr.eulerAngles;
			float turn = (MathF.Atan2(dx, dz) * 180 / MathF.PI - e.y) % 360;
			turn = turn > 180 ? turn - 360 : turn < -180 ? turn + 360 : turn;
			float most = m_lookSpeed * Time.deltaTime;
			tr.eulerAngles = new Vector3(e.x, e.y + Math.Clamp(turn, -most, most), e.z);
		}
		if (dist - step <= 0.1f) {
			steering = false;
			SendMessage("OnNavigationRequestSucceeded", SendMessageOptions.DontRequireReceiver);
		}
	}
}
