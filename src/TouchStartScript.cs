/*
 * Shows a pulsing start prompt while time is frozen. Start freezes time after 0.1 s. Initial, sent
 * by LoadingScript, scales the prompt in, and loop then enables input and pulses it, with tweens
 * ignoring time scale. The first click after that zooms the camera in and shrinks the prompt.
 * onstart then restores time, hides the mission number, slides the side menus in, sends StartGame
 * to Result and destroys the prompt.
 */
using UnityEngine;
using System.Collections;

public class TouchStartScript : MonoBehaviour {

	bool _start;
	bool _ready;

	void Start () {
		_ready = false;
		transform.localScale = Vector3.zero;
		StartCoroutine (setTimeScale ());
	}

	void Initial(){	
		iTween.ScaleTo (gameObject, iTween.Hash(
			"scale", Vector3.one,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBack,
			"ignoretimescale",true,
			"oncomplete", "loop"
			));
	}

	void loop(){
		_ready = true;
		iTween.ScaleTo (gameObject, iTween.Hash(
			"scale",Vector3.one*0.85f,
			"time",3,
			"easetype",iTween.EaseType.easeInOutSine,
			"looptype",iTween.LoopType.pingPong,
			"ignoretimescale",true
			));
	}

	IEnumerator setTimeScale(){
		yield return new WaitForSeconds (0.1f);
		Time.timeScale = 0f;
	}
	
	void Update () {
		if (_ready && Input.GetMouseButtonUp (0)) {
			_ready = false;
			// _start prevents a second start even if _ready becomes true again.
			if (!_start) {
				Camera.mainCamera.GetComponent<CameraGamePlay>().ZoomIn ();
				_start = true;
				iTween.Stop (gameObject);
				iTween.ScaleTo (gameObject, iTween.Hash(
					"scale", Vector3.zero,
					"time",0.5f,
					"easetype",iTween.EaseType.easeInBack,
					"ignoretimescale",true,
					"oncomplete","onstart"
					));
			}
		}
	}

	void onstart(){
		Debug.Log ("Start Stage");
		if (LunarAdmob.cur != null)
				LunarAdmob.cur.HideBanner ();
		StopAllCoroutines ();
		Time.timeScale = 1;
		
		GameObject.Find ("MissionNumber").GetComponent<MissionNumber> ().SetVisible (false);
		GameObject.Find ("GamePlay UI").GetComponent<GameplayUI> ().SideMenuIn ();;
		GameObject.Find ("Result").SendMessage ("StartGame");
		Destroy (gameObject,0.1f);
	}
}
