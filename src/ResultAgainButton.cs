/*
 * When pressed, reloads the scene that is currently loaded.
 */
using UnityEngine;

public class ResultAgainButton : Button3D {
	public override void Pressed() {
		Application.LoadLevel(Application.loadedLevelName);
	}
}
