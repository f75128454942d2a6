/*
 * When pressed, loads the SelectStage scene.
 */
using UnityEngine;

public class ResultSelectButton : Button3D {
	
	public override void Pressed () {
		Application.LoadLevel("SelectStage");
	}
}
