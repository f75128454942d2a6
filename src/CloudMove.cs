/*
 * Moves this object toward lower x at a random speed per second. Once it passes end on x, it
 * returns to respawn's x with a new random uniform scale and speed, keeping its y and z.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {
	
	public Transform respawn;
	public Transform end;
	
	public float scaleMin = 0.8f;
	public float scaleMax = 1.2f;
	
	public float speedMin = 5;
	public float speedMax = 20;
	
	public Vector3 move;
	
	// Use this for initialization
	void Start () {
		Setup();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// move is subtracted, so a positive move.x, drawn from speedMin to speedMax, carries the
		// object toward lower x.
		transform.position -= move * Time.deltaTime;
		if(transform.position.x < end.position.x)
		{
			Setup();
		}
	}
	
	void Setup()
	{
		transform.position = new Vector3(respawn.position.x, transform.position.y, transform.position.z);
		float scale = Random.Range(scaleMin, scaleMax);
		transform.localScale = new Vector3(scale, scale, scale);
		
		move.x = Random.Range(speedMin, speedMax);
	}
}
