/*
 * Pressed parses the digits after the first character, so c007 loads c008; level 51 loads Credit
 * instead.
 */
using UnityEngine;

public class ResultNextButton : Button3D {
	
	public override void Pressed () {
		int level = int.Parse(Application.loadedLevelName.Substring(1)) + 1;
		string levelName = string.Format("c{0:000}", level);
		if(level == 51) {
			Application.LoadLevel("Credit");
		} else {
			Application.LoadLevel(levelName);
		}
	}
}
