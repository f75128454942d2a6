using UnityEngine;

public class SinY : MonoBehaviour {
	
	private float time;
	public float length = 0.05f;
	public float min = 0.5f;
	
	
	// Use this for initialization
	void Start () {
		// The start height becomes the centre and replaces the inspector min. The object bobs
		// ±length with a 2π s period.
		min = transform.localPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		transform.localPosition = new Vector3(transform.localPosition.x,Mathf.Sin(time)*length + min,transform.localPosition.z);
	}
}
