// Stand-in for the 2D Toolkit library: tk2dButton, which sends messageName to targetObject when its collider is pressed and released through its camera.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string messageName = "";
	bool pressed;

	// Reads only the mouse, no time, so it works while Time.timeScale is 0.
	void Update()
	{
		if (Input.GetMouseButtonDown(0)) {
			pressed = Hit();
		}
		if (Input.GetMouseButtonUp(0)) {
			if (pressed && Hit() && targetObject != null && messageName != "") {
				targetObject.SendMessage(messageName, SendMessageOptions.DontRequireReceiver);
			}
			pressed = false;
		}
	}

	bool Hit()
	{
		Camera cam = viewCamera != null ? viewCamera : Camera.main;
		RaycastHit hit;
		return cam != null && collider != null && collider.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1e6f);
	}
}
