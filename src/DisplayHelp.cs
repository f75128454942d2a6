using UnityEngine;

public class DisplayHelp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts collapsed to zero scale, so it stays invisible until an animation scales it.
		transform.localScale = Vector3.zero;
	}
	
	void GameOver(){
		animation.Play("t0out");
	}
}
