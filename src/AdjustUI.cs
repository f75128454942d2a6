/*
 * Scales a GUITexture's pixel inset from a 480x320 reference screen by the average of the width
 * and height ratios.
 */
using UnityEngine;

public class AdjustUI : MonoBehaviour {
	private float refScreenH = 320;
	private float refScreenW = 480;
	
	void Awake(){
		float currentScreenH = Screen.width;
		float currentScreenW = Screen.height;
		
		float a = currentScreenH / refScreenW;
		float b = currentScreenW / refScreenH;
		// Here a is Screen.width/480 and b is Screen.height/320; on 960x640 both are 2, so a
		// 100-pixel-wide inset becomes 200 and its offsets double.
		float c = (a+b) / 2;
			
		float refUIHeight = guiTexture.pixelInset.height;
		float refUIWidth = guiTexture.pixelInset.width;
		float refUIX = guiTexture.pixelInset.x;
		float refUIY = guiTexture.pixelInset.y;
		
		float currentUIHeight = refUIHeight * c;
		float currentUIWidth = refUIWidth * c;
		float currentUIX = refUIX * c;
		float currentUIY = refUIY * c;
		
		guiTexture.pixelInset = new Rect(currentUIX,currentUIY,currentUIWidth,currentUIHeight);
	}
}
