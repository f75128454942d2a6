/*
 * When pressed, loads the MainMenu scene.
 */
using UnityEngine;

public class ResultMenuButton : Button3D {

	public override void Pressed() {
		Application.LoadLevel("MainMenu");
	}
}
