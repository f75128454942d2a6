/*
 * Reload restarts the scene by loading the index of the level that is currently loaded.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
public class tk2dDemoReloadController : MonoBehaviour 
{
	void Reload() {
		Application.LoadLevel(Application.loadedLevel);
	}
}
