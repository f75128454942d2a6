/*
 * The first mouse release slides a skip button in, and 3 seconds without a click on it slides it
 * out. While it is shown, clicking it or pressing Escape creates the loading prefab and loads
 * NextScene, and a click elsewhere restarts the timer.
 */
using UnityEngine;

public class SkipButton : MonoBehaviour {

	public GameObject loading;
	public string NextScene;

	private float time;
	private bool show;
	void Update () {
		if(show){
			time += Time.deltaTime;
			if( time > 3 ){
				Out();
			}
			if( Input.GetMouseButtonUp(0) ){
				if(guiTexture.HitTest(Input.mousePosition)){
					Skip();
				}else{
					time = 0;
				}
			}
			if(Input.GetKeyUp(KeyCode.Escape)){
				Skip();
			}
		}else{
			if( Input.GetMouseButtonUp(0) ){
				In();
			}
		}
	}

	void Skip(){
		Instantiate(loading);
		Application.LoadLevel(NextScene);
	}

	void In(){
		show = true;
		time = 0;
		iTween.MoveTo(gameObject,iTween.Hash(
			"x" , 1,
			"time" , 0.75f,
			"easetype" , iTween.EaseType.spring
			));
	}

	void Out(){
		show = false;
		iTween.MoveTo(gameObject,iTween.Hash(
			"x" , 1.3f,
			"time" , 0.75f,
			"easetype" , iTween.EaseType.spring
			));
	}
}
