/*
 * On Android, checks whether the device model starts with a fixed prefix. If it does not, this
 * sets Time.timeScale to 0, which freezes anything scaled by time, and OnGUI draws a centred
 * message box whose Close button quits the application. On other platforms nothing changes.
 */
using UnityEngine;

public class ScriptCheckBRARIBEXIsDevice : MonoBehaviour {
	
	private bool isBRARIBEX = true;
	
	// Use this for initialization
	void Start () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(SystemInfo.deviceModel.StartsWith("BRARIBEX"))
			{
				isBRARIBEX = true;
			}
			else
			{
				isBRARIBEX = false;
				Time.timeScale = 0;
			}
		}
	}
	
	void OnGUI()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(!isBRARIBEX)
			{
				GUI.Box (new Rect((Screen.width / 2) - 150,(Screen.height / 2) - 50,300,120), "\nBRARIBEX customer only.\nPlease contact BRARIBEX Thailand.");
				if (GUI.Button (new Rect ((Screen.width / 2)- 50,(Screen.height / 2) + 10,100,40), "Close"))
				{
					Application.Quit();
				}
			}
		}
	}
}
