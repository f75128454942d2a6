using UnityEngine;

public class RotateAnimation : MonoBehaviour {
	
	public float min;
	public float max;
	
	public float speed = 1;
	
	private float length;
	private float offsetTime;
	
	// Use this for initialization
	void Start () {
		// Gives each instance a random phase, in radians from min..max, so copies don't swing in
		// step.
		offsetTime = Random.Range(min, max);
		length = max - min;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The angle is min + sin(..)·(max − min), so it swings between 2·min − max and max. For
		// example, min 0 and max 10 give -10..10 degrees.
		float x = min + Mathf.Sin((Time.time * speed) + offsetTime) * length;
		transform.localRotation = Quaternion.Euler(new Vector3(0, 0, x));
	}
}
