using UnityEngine;

public class Exclaim : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Removes itself shortly after its animation has stopped playing.
		if(!animation.isPlaying)
			Destroy(gameObject,0.1f);
	}
}
