/*
 * On-screen pause button drawn with a GUITexture. A tap that starts and ends on it, or releasing
 * Escape, asks the camera's CameraController to pause, but only while no pause menu exists.
 * SetPause spawns the menu under the camera and hides the button; SetPlay shows it again.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	
	public GameObject pause;
	private GameObject genPause;
	CameraController cc;
	public Vector3 offset = new Vector3(0, -5, 0);
	/// <summary>
	/// Set when a press starts on the button; release on it only pauses if this was set.
	/// </summary>
	public bool clickThis;
	
	// Use this for initialization
	void Start () {
		cc = Camera.main.GetComponent<CameraController>();
		guiTexture.enabled = false;
	}
	
	/// <summary>
	/// Points the camera straight down so the offset places the menu below it, parents the menu,
	/// then restores the pitch from tempRotX.
	/// </summary>
	void SetPos (GameObject pause) {
		Camera.main.transform.rotation = Quaternion.Euler(90, 0, 0);
		pause.transform.position = Camera.main.transform.position + offset;
		pause.transform.parent = Camera.main.transform;
		Camera.main.transform.rotation = Quaternion.Euler(Camera.main.GetComponent<CameraController>().tempRotX, 0, 0);
	}
	
	public void InputBegin(Vector3 touch) {
		// Only if on screen
		if(guiTexture.HitTest(touch)) {
			clickThis=true;
		}
	}
	public void InputEnd(Vector3 touch) {
		if(guiTexture.HitTest(touch) && genPause == null && clickThis) {
			cc.SetPause();
		}
	}
	
	public void EscapeButton () {
		if (Input.GetKeyUp(KeyCode.Escape) && genPause == null) {
			cc.SetPause();
		}
	}
	
	public void SetPlay () {
		guiTexture.enabled = true;
	}
	
	public void SetPause () {
		genPause = Instantiate(pause) as GameObject;
		SetPos(genPause);
		guiTexture.enabled = false;
		audio.volume = GameData.sfx;
		audio.Play();
	}
	
	public void SetGameOver () {
		guiTexture.enabled = false;
	}
}
