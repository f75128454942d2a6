/*
 * Scales the square inset by screen height over 320 and centres it, e.g. height 50 on a
 * 640-pixel-high screen becomes 100 at (-50,-50).
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	private float refScreenH = 320;
	// Use this for initialization
	void Start () {
		float currentScreenH = Screen.height;
		float a = currentScreenH / refScreenH * guiTexture.pixelInset.height;
		float b = -a/2;
		guiTexture.pixelInset = new Rect(b,b,a,a);
	}
}
