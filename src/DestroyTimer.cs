/*
 * Destroys its GameObject time seconds after start, or immediately through DestroyTrigger.
 */
using UnityEngine;

public class DestroyTimer : MonoBehaviour {

	public float time;
	
	void Start () {
		Destroy(gameObject,time);
	}

	void DestroyTrigger(){
		Destroy(gameObject);
	}

}
