/*
 * Sets the main camera's vertical field of view so the horizontal field stays at
 * fixedHorizontalFOV for the current aspect ratio.
 */
using UnityEngine;

public class SetVFOV : MonoBehaviour {
	public float fixedHorizontalFOV;
	public float changeVerticalFOV;
	
	void Start() {
		float aspectRatio = Camera.main.aspect;
		// e.g. 90 degrees horizontal at aspect 2 gives 2*atan(1/2), about 53 degrees vertical.
		changeVerticalFOV = Mathf.Atan(Mathf.Tan(Mathf.Deg2Rad*fixedHorizontalFOV/2)/aspectRatio)*2 * Mathf.Rad2Deg;
		Camera.main.fov = changeVerticalFOV;
		if(aspectRatio==(4.0f/3.0f)&&(Application.loadedLevelName=="MainMenu"))
		{
			Camera.main.fov = 10;
		}
	}
}
