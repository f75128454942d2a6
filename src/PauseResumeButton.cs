/*
 * When pressed, sets the Sight animation speed to 0.5 on Enemy-tagged objects that have it, plays
 * the Click tween and returns the game to Playing.
 */
using UnityEngine;

public class PauseResumeButton : Button3D {
	// Use this for initialization
	void Start () {
		setLoading = false;
	}
	
	public override void Pressed() {
		GameObject[] AI = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject o in AI) {
			if (o.animation["Sight"] != null) {
				o.animation["Sight"].speed = 0.5f;
			}
		}
		iTweenEvent.GetEvent(gameObject, "Click").Play();
		Camera.main.GetComponent<CameraController>().gameState = GameState.Playing;
	}
}
