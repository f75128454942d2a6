/*
 * Checks the device against a web service once at start and locks the game unless the answer is Y.
 * The coroutine sends the device's unique identifier and reads the character after the first
 * <result> tag. Any other value, or no tag, mutes audio, stops time, sets isIME and makes OnGUI
 * show a box whose Close button quits. A request error only prints a message.
 */
using System;
using System.Collections;

using UnityEngine;

public class ScriptCheckIMEI : MonoBehaviour
{
	
	bool isGUIIME=false;
	public static bool isIME=false;
	
	void Start () {
		StartCoroutine(checkIME_API());
	}

	void Update () {
		
	}
	
	IEnumerator checkIME_API()
	{
		string url = "http://www.devicecheck.example/api/checkimei/?imei=" + getID() + "&mc=YOUR_APP_KEY&response=xml";

        WWW www = new WWW(url);
        yield return www;

        if (www.error == null)
        {
            String result = www.text;
            String keyResult = "N";
            // The scan skips the first and last ten characters, so a tag is only found if it
            // starts before the last ten and i+8 stays inside the string.
            for(int i=10;i<result.Length-10;i++){
				if(result[i].ToString()=="<"){
					if(result[i+1].ToString()=="r"){
						if(result[i+2].ToString()=="e"){
							if(result[i+3].ToString()=="s"){
								if(result[i+4].ToString()=="u"){
									if(result[i+5].ToString()=="l"){
										if(result[i+6].ToString()=="t"){
											if(result[i+7].ToString()==">"){
												keyResult = result[i+8].ToString();												
												break;
											}
										}
									}
								}
							}
						}
					}
				}				
			}
            if(keyResult!="Y")
            {
	            AudioListener.volume = 0;
				Time.timeScale = 0;
				isIME = true;
				isGUIIME=true;
			}	
        } 
		else 
		{
			print("Connection Error");
        }
	}
	
	
	string getID(){
		return SystemInfo.deviceUniqueIdentifier;
	}
	
	
	void OnGUI(){
		if(isGUIIME){
			GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 50, 300, 120),"\nDevice ID Invalid.\nPlease contect Sample Distributor."+ SystemInfo.deviceModel);
            if (GUI.Button(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 10, 100, 40), "Close"))
            {
                Application.Quit();
            }
		}
	}
	
	
}
