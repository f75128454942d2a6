/*
 * Runs a two-panel fade. The first finished fade-out hides panel 01, sends ToC2_1 to the main
 * camera's PlayMaker FSM, fades in and shows 02. The second sends toGamePlay.
 */
using UnityEngine;

public class FadeCutscene : MonoBehaviour {

	int count;

	void Start () {
		SetVisible ("02", false);
	}


	void FadeOut(){
		iTweenEvent.GetEvent(gameObject,"Out").Play();
	}

	void FadeIn(){
		iTweenEvent.GetEvent(gameObject,"In").Play();
	}

	/// <summary>
	/// Each completed fade-out bumps count, so the call order picks the step. A third call does
	/// nothing.
	/// </summary>
	void OutComplete(){
		count++;

		if (count == 1) {
			SetVisible("01",false);
			PlayMakerFSM playmakerMove = Camera.main.GetComponent<PlayMakerFSM>();
			playmakerMove.Fsm.Event("ToC2_1");
			FadeIn();
			SetVisible("02",true);
		} else if (count == 2) {
			PlayMakerFSM playmakerMove = Camera.main.GetComponent<PlayMakerFSM>();
			playmakerMove.Fsm.Event ("toGamePlay");
		}
	}

	void SetVisible(string name , bool visible){
		Renderer[] visibleChild = GameObject.Find(name).GetComponentsInChildren<Renderer>();
		
		foreach(Renderer sprite in visibleChild){
			sprite.enabled = visible;
		}
	}
}
