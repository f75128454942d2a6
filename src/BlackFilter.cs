using UnityEngine;

public class BlackFilter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Reaches 10 px past every screen edge so no gap shows along the borders.
		guiTexture.pixelInset = new Rect(-10,-10,Screen.width+20,Screen.height+20);
	}
}
