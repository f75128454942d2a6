/*
 * Shows a two-sprite loading cover. It shrinks away when a scene begins and grows back before the
 * next load. When the slower shrink finishes, fadeoutcomplete sends Initial to the TouchStart
 * object. Restart, LevelSelect, Menu and Next each set a flag and call FadeIn, and the tweens
 * ignore time scale, so they still run while time is frozen.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {

	public tk2dSprite[] sprites;

	bool restart;
	bool levelselect;
	bool menu;
	bool next;


	void Start () {
		transform.localPosition = new Vector3(0,0,-6);
		FadeOut();
	}

	void Setting(){
		transform.localPosition = new Vector3(0,0,-6);
		sprites[0].transform.localScale =  new Vector3(0,0,1);
		sprites[1].transform.localScale =  new Vector3(0,0,1);
	}

	void FadeIn(){
		Setting();
		iTween.ScaleTo (sprites[0].gameObject, iTween.Hash(
			"scale", Vector3.one,
			"time",0.5f,
			"easetype",iTween.EaseType.easeOutBack,
			"ignoretimescale",true
			));
		
		iTween.ScaleTo (sprites[1].gameObject, iTween.Hash(
			"scale", Vector3.one,
			"time",1,
			"easetype",iTween.EaseType.easeOutExpo,
			"ignoretimescale",true,
			"oncomplete","fadeincomplete",
			"oncompletetarget",gameObject
			));
	}

	/// <summary>
	/// The flags are checked in the order restart, levelselect, menu, next, so the earliest one
	/// that is set wins. If none is set, no level loads.
	/// </summary>
	void fadeincomplete(){
		if (restart)
						Application.LoadLevel (Application.loadedLevel);
				else if (levelselect)
						Application.LoadLevel ("SelectStage");
		else if( menu )
						Application.LoadLevel ("MainMenu");
		else if (next) {
						int tempLevel = Application.loadedLevel;
						Application.LoadLevel (tempLevel + 1);	
				}

	}

	void FadeOut(){


		iTween.ScaleTo (sprites[0].gameObject, iTween.Hash(
			"scale", Vector3.zero,
			"time",1,
			"easetype",iTween.EaseType.easeInBack,
			"ignoretimescale",true,
			"oncomplete","fadeoutcomplete",
			"oncompletetarget",gameObject
			));
		
		iTween.ScaleTo (sprites[1].gameObject, iTween.Hash(
			"scale", Vector3.zero,
			"time",0.5f,
			"easetype",iTween.EaseType.easeInBack,
			"ignoretimescale",true
			));

	}

	void fadeoutcomplete(){
		GameObject.Find ("TouchStart").SendMessage ("Initial");
	}

	void Restart(){
		restart = true;
		FadeIn();
	}


	void LevelSelect(){
		levelselect = true;
		FadeIn ();
	}

	void Menu(){
		menu = true;
		FadeIn ();
	}

	void Next(){
		next = true;
		FadeIn ();
	}

}
