/*
 * Pause menu controller. Start stores each guiColor object's colour as its target, makes it
 * transparent, and sets the game state to Pause. Each frame the colours fade toward their targets,
 * or to transparent once off is set. Presses and releases are raycast to Button3D objects, and
 * releasing on the same button that was pressed triggers it. The PauseResume button starts the
 * fade-out, resumes the camera and destroys the menu after DestroyTime.
 */
using UnityEngine;
using System.Collections.Generic;

public class PauseController : MonoBehaviour {
	
	public List<GameObject> guiColor;
	private List<Color> target;
	public float DestroyTime = 1.0f;
	private bool off = false;
	private Button3D buttonBegin;
	// Use this for initialization
	void Start () {
		target = new List<Color> ();
		for (int i = 0; i < guiColor.Count; i++) {
			target.Add(guiColor[i].renderer.material.color);
			guiColor[i].renderer.material.color = new Color (guiColor[i].renderer.material.color.r, guiColor[i].renderer.material.color.g, guiColor[i].renderer.material.color.b, 0);
		}
		if(Camera.main.GetComponent<CameraController>() != null)
		Camera.main.GetComponent<CameraController>().gameState = GameState.Pause;
	}
	
	// Update is called once per frame
	void Update () {
		if(off) {
			Off();
		} else {
			On();
		}
		InputBegin();
		InputEnd();
	}
	
	void Off () {
		for (int i = 0; i < guiColor.Count; i++) {
			// A Lerp factor of 10*deltaTime closes about a sixth of the remaining gap per frame at
			// 60 fps, and the whole gap once deltaTime reaches 0.1 s.
			guiColor[i].renderer.material.color = Color.Lerp(guiColor[i].renderer.material.color, new Color (guiColor[i].renderer.material.color.r, guiColor[i].renderer.material.color.g, guiColor[i].renderer.material.color.b, 0), 10 * Time.deltaTime);
		}
	}
	
	void On () {
		for (int i = 0; i < guiColor.Count; i++) {
			guiColor[i].renderer.material.color = Color.Lerp(guiColor[i].renderer.material.color, target[i], 10 * Time.deltaTime);
		}
	}
	
	void InputBegin () {
		bool mouseDown = Input.GetMouseButtonDown(0);
	    if(mouseDown) {
	        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        RaycastHit hitInfo;
	        if( Physics.Raycast(ray, out hitInfo) ) {
				// The pressed button is remembered; the release must hit a collider with the same
				// name.
				buttonBegin = hitInfo.collider.GetComponent<Button3D>();
				if(buttonBegin != null) {
					buttonBegin.HitBegin();
				}
	        }      
	    }
		return;
	}
	
	void InputEnd () {
		bool mouseDown = Input.GetMouseButtonUp(0);
	    if(mouseDown) {
	        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        RaycastHit hitInfo;
	        if( Physics.Raycast(ray, out hitInfo) && buttonBegin != null) {
				if(buttonBegin.name == hitInfo.collider.name) {
					hitInfo.collider.audio.volume = GameData.sfx;
					hitInfo.collider.audio.Play();
					buttonBegin.HitEnd();
					if(buttonBegin.name == "PauseResume") {
						off = true;
						Camera.main.GetComponent<CameraController>().SetPlay();
						Destroy(this.gameObject, DestroyTime);
					}
				} else {
					// Releasing on a different collider cancels the press and forgets the button.
					buttonBegin.Reset();
					buttonBegin = null;
				}
	        }      
	    }
		return;
	}
}
