/*
 * Places this GUI group below the top of the screen by the height of size plus pixelOffset, and
 * shows or hides every listed GUITexture; they start hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class HPBarPos : MonoBehaviour {
	public List<GUITexture> guis;
	public GUITexture size;
	public float pixelOffset;
	// Use this for initialization
	void Start () {
		// e.g. height 30 plus offset 10 on a 640-pixel-high screen gives 0.0625, so y becomes
		// 0.9375 of the screen.
		float offset = (size.pixelInset.height + pixelOffset ) / Screen.height;
       	transform.position = new Vector3(transform.position.x,1-offset,transform.position.z);
		SetPause();
	}
	
	public void SetPlay(){
		for(int i=0;i<guis.Count;i++){
			guis[i].enabled = true;
		}
	}
	
	public void SetPause(){
		for(int i=0;i<guis.Count;i++){
			guis[i].enabled = false;
		}
	}
	
	public void SetGameOver(){
		for(int i=0;i<guis.Count;i++){
			guis[i].enabled = false;
		}
	}
}
