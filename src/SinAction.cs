/*
 * Moves the object around its start position on the enabled axes by sin(Time.time * speed) *
 * range, so all enabled axes move in phase.
 */
using UnityEngine;

public class SinAction : MonoBehaviour {

	private Vector3 _pos;

	public float range;
	public float speed;
	
	public bool sinX;
	public bool sinY;
	public bool sinZ;
	
	void Start () {
		_pos = transform.position;
	}
	
	void Update () {
		Vector3 newPos = Vector3.zero;
		if( sinX ){
			newPos.x += Mathf.Sin( Time.time * speed ) * range;
		}
		if( sinY ){
			newPos.y += Mathf.Sin( Time.time * speed ) * range;
		}
		if( sinZ ){
			newPos.z += Mathf.Sin( Time.time * speed ) * range;
		}
		transform.position = _pos + newPos;
	}
}
