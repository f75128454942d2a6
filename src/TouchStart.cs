/*
 * Pulses this object's scale around its starting scale by size times a sine of time; a (1,1,1)
 * start with size 0.1 swings between 0.9 and 1.1.
 */
using UnityEngine;

public class TouchStart : MonoBehaviour 
{
	private Vector3 scale;
	
	public float size = 0.1f;
	public float speed = 1.5f;
	
	private void Start()
	{
		scale = transform.localScale;
	}
	
	private void Update () 
	{
		transform.localScale = scale + Vector3.one * size * Mathf.Sin(Time.time * speed);
	}
}
