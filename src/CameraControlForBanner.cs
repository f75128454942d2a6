using UnityEngine;
using System.Collections;

/// <summary>
/// Survives scene loads and resizes every other camera so the scene leaves room for the banner.
/// </summary>
public class CameraControlForBanner : MonoBehaviour {

	public CameraControlForBanner(){}// constructor
	
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		ReHeightCamera();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Every camera except the one on this object gets a viewport of 92% width and height, offset
	/// 4% from the left.
	/// </summary>
	private void ReHeightCamera()//Fixed Camera Background Anoter to not overlap Banner
	{
		Camera[] allCameras = FindObjectsOfType<Camera>();
		
		foreach (Camera cam in allCameras)
		{
			// Cameras are matched by object name, so a camera on an object sharing this name is
			// also skipped.
			if (cam.gameObject.name != gameObject.name)
			{
				cam.rect = new Rect(0.04f, 0, 0.92f, 0.92f);//XYWidthHeight
			}
		}
	}
	
	void OnLevelWasLoaded (int level){
		StartCoroutine(AnotherLoad());
	}
	
	/// <summary>
	/// Waits until the end of the frame so the new scene's cameras exist before they are resized.
	/// </summary>
	IEnumerator AnotherLoad(){
		yield return new WaitForEndOfFrame();
		ReHeightCamera();
	}
}
