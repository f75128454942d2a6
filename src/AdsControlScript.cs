/*
 * Shows or hides ads by calling a Java method through JNI on Android. Both methods follow the same
 * steps. They attach the thread, then read the Unity player's static currentActivity field. Next
 * they look up the plugin class and its no-argument void method. They invoke that method on the
 * activity only when the activity is an instance of that class. Nothing is cached, so every call
 * repeats each lookup.
 */
using UnityEngine;
using System;

public class AdsControlScript : MonoBehaviour {

	public AdsControlScript(){}// constructor
	
	public void EnableAds(){//Show Actual Ads
		// JNI calls need the calling thread attached to the Java VM first.
		AndroidJNI.AttachCurrentThread ();
		
		IntPtr classUnityPlayer = AndroidJNI.FindClass("com/unity3d/player/UnityPlayer");
		IntPtr fieldCurrentActivity = AndroidJNI.GetStaticFieldID(classUnityPlayer, "currentActivity", "Landroid/app/Activity;");
		IntPtr currentActivity = AndroidJNI.GetStaticObjectField(classUnityPlayer, fieldCurrentActivity);
		
		IntPtr classAdsScript = AndroidJNI.FindClass("com/norletra/android/games/veggiedog/AdMobTestActivity");//find plugin class
		// The "()V" signature selects a method with no parameters and no return value.
		IntPtr methodEnableAdsID = AndroidJNI.GetMethodID (classAdsScript, "EnableAds", "()V");// find mothod that will call inside plugin class
		
		// When the current activity is some other class, the call is skipped and the method has no
		// effect.
		if (AndroidJNI.IsInstanceOf (currentActivity, classAdsScript)) {
			jvalue[] call = new jvalue[1];
			
			// call plugin mothod to activate Ads
			AndroidJNI.CallVoidMethod(currentActivity, methodEnableAdsID, call);
		}
	}
	
	public void DisableAds(){//Unshow Ads
		AndroidJNI.AttachCurrentThread ();
		
		IntPtr classUnityPlayer = AndroidJNI.FindClass("com/unity3d/player/UnityPlayer");
		IntPtr fieldCurrentActivity = AndroidJNI.GetStaticFieldID(classUnityPlayer, "currentActivity", "Landroid/app/Activity;");
		IntPtr currentActivity = AndroidJNI.GetStaticObjectField(classUnityPlayer, fieldCurrentActivity);

		IntPtr classAdsScript = AndroidJNI.FindClass("com/norletra/android/games/veggiedog/AdMobTestActivity");
		IntPtr methodDisableAdsID = AndroidJNI.GetMethodID (classAdsScript, "DisableAds", "()V");

		if (AndroidJNI.IsInstanceOf (currentActivity, classAdsScript)) {
			jvalue[] call = new jvalue[1];
			AndroidJNI.CallVoidMethod(currentActivity, methodDisableAdsID, call);
		}
	}
}
