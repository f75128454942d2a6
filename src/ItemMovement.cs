/*
 * Spins an object about the vertical axis at AngleSpeed degrees per second from a random start
 * angle. It also bobs around its start position along a sine of game time.
 */
using UnityEngine;

public class ItemMovement : MonoBehaviour {
	
	public float UpDownSpeed = 1f;
	public float UpDownRange = 1f;

	public float AngleSpeed = 10f;
	private float currentAngle;
	
	private Vector3 InitialPosition;

	// Use this for initialization
	void Start () {
		InitialPosition = transform.position;
		
		currentAngle = Random.Range(0f, 360f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.Euler (0, ((currentAngle = currentAngle + AngleSpeed * Time.deltaTime) % 360), 0);
		
		// Height stays within UpDownRange above or below the start point.
		transform.position = InitialPosition +  Mathf.Sin((Time.time) * UpDownSpeed) * (new Vector3(0, UpDownRange, 0));
	}
}
