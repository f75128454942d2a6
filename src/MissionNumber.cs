/*
 * Shows "Mission # N" for the current scene's stage number on a TextMesh, or on a GUIText if there
 * is none, then scales the label in from zero. SetPlay hides it and SetPause shows it again. The
 * tweens ignore time scale, so they still run when Time.timeScale is 0.
 */
using UnityEngine;

public class MissionNumber : MonoBehaviour {
	
	private CameraController cc;
	
	private Vector3 tempScale;
	
	void Start(){
		cc = Camera.main.GetComponent(typeof(CameraController)) as CameraController;
		
		// The stage is the scene name after its first character; a non-numeric rest makes
		// int.Parse throw.
		int stage = int.Parse(Application.loadedLevelName.Substring(1));
		
		if (gameObject.GetComponent<TextMesh>() != null) {
			gameObject.GetComponent<TextMesh>().text = "Mission # "+stage;
		}else{
			gameObject.GetComponent<GUIText>().text = "Mission # "+stage;
		}
		
		tempScale = transform.localScale;
		transform.localScale = Vector3.zero;
		
		SetVisible(true);
	}
	
	private void SetPause()
	{
		SetVisible(true);
	}
	
	private void SetPlay()
	{
		SetVisible(false);
	}
	
	public void SetVisible(bool on)
	{
		if (on) {
			iTween.ScaleTo(gameObject, iTween.Hash("scale", tempScale, "time", 0.75f,
			                "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
		}else{
			iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.75f,
			                "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true));
		}
	}
}
