/*
 * Result screen. Start marks the game Clear, reads the clear time from MainSystem and compares it
 * with this scene's best time in PlayerPrefs. A strictly lower time is saved and flagged as a new
 * record, and both times are shown as mm : ss. For a new record, Update fades the badge in and
 * slides both texts toward targetText's x. Button presses work as in the pause menu: press and
 * release must hit the same name.
 */
using UnityEngine;

public class ResultController : MonoBehaviour {
	
	public TextMesh BestTime, ClearTime;
	public GameObject NewRecord;
	private NewRecordScript nrScript;
	public bool isNewRecord;
	private float newRecordAlpha;
	public Transform targetText;
	
	public Button3D buttonBegin;
	
	public int time;
	
	CameraController cc;
	// Use this for initialization
	void Start () {
		cc = Camera.main.GetComponent<CameraController>();
		cc.gameState = GameState.Clear;
		cc.SetGameOver();
		nrScript = NewRecord.GetComponent<NewRecordScript>();
		// newRecordAlpha starts at 0, so the badge begins invisible.
		nrScript.SetAlpha(newRecordAlpha);
		time = (int)GameObject.Find("UI").GetComponent<MainSystem>().timeInSecond;
		// With no saved entry the best time defaults to 120, so any clear under 120 s counts as a
		// record, while exactly 120 does not.
		int bestTime = PlayerPrefs.GetInt("BestTime_" + Application.loadedLevelName, 120);
		if(time < bestTime) {
			PlayerPrefs.SetInt("BestTime_" + Application.loadedLevelName, time);
			isNewRecord = true;
			bestTime = time;
		}
		
		// For example, 125 seconds shows as "02 : 05".
		BestTime.text = "Best Time     " + string.Format("{0:00} : {1:00}", (int)(bestTime/60), bestTime%60);
		ClearTime.text = "Clear Time    " + string.Format("{0:00} : {1:00}", (int)(time/60), time%60);
		Destroy(GameObject.Find("Collision"), 1.0f);
	}

	// Update is called once per frame
	void Update () {
		if(isNewRecord) {
			// A fixed factor of 0.25 per frame, independent of frame time, takes alpha through
			// 0.25, 0.4375, 0.578 and so on.
			newRecordAlpha = Mathf.Lerp(newRecordAlpha, 1, 0.25f);
			nrScript.SetAlpha(newRecordAlpha);
			BestTime.transform.localPosition = Vector3.Lerp(BestTime.transform.localPosition, new Vector3(targetText.localPosition.x, BestTime.transform.localPosition.y, BestTime.transform.localPosition.z), 5 * Time.deltaTime);
			// The slightly lower rate makes the clear time trail the best time.
			ClearTime.transform.localPosition = Vector3.Lerp(ClearTime.transform.localPosition, new Vector3(targetText.localPosition.x, ClearTime.transform.localPosition.y, ClearTime.transform.localPosition.z), 4.75f * Time.deltaTime);
		}
		
		InputBegin();
		InputEnd();
	}
	
	
	
	void InputBegin () {
		bool mouseDown = Input.GetMouseButtonDown(0);
	    if(mouseDown) {
	        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        RaycastHit hitInfo;
	        if( Physics.Raycast(ray, out hitInfo) ) {
				buttonBegin = hitInfo.collider.GetComponent<Button3D>();
				if(buttonBegin != null) {
					buttonBegin.HitBegin();
				}
	        }      
	    }
		return;
	}
	
	void InputEnd () {
		bool mouseDown = Input.GetMouseButtonUp(0);
	    if(mouseDown) {
	        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	        RaycastHit hitInfo;
	        if( Physics.Raycast(ray, out hitInfo) && buttonBegin != null) {
				if(buttonBegin.name == hitInfo.collider.name) {
					audio.volume = GameData.sfx;
					audio.Play();
					buttonBegin.HitEnd();
				} else {
					buttonBegin.Reset();
					buttonBegin = null;
				}
	        }      
	    }
		return;
	}
	
	void PlayRecord () {
		if(isNewRecord) {
			// Plays ScaleIn on the first three parts, so the badge needs at least three.
			for(int i = 0; i<3; i++) {
				iTweenEvent.GetEvent(NewRecord.GetComponent<NewRecordScript>().parts[i].gameObject, "ScaleIn").Play();
			}
		}
	}
}
