/*
 * Turns trigger contacts into door messages in three modes. Switch toggles the door on each entry
 * and flips a lever between two angles. Hold opens the door and closes it shortly after an exit.
 * Timer opens it, presses the switch down, and closes it timer seconds after an exit. pushCount
 * tracks the bodies inside.
 */
using UnityEngine;
using System.Collections;

public class SwitchForDoor : MonoBehaviour {

	public GameObject Switch;
	public GameObject Door;
	
	private float pushUp;
	private float pushDown;
	
	private float switchOpen;
	private float switchClose;
			
	public float timer = 3;
	private bool close = true;

	public int pushCount;
	public enum SwitchType{
		Switch,
		Hold,
		Timer
	}
	
	public SwitchType type;

	void Start () {
		pushUp = Switch.transform.position.y;
		pushDown = 0.003559502f;
		// The open lever angle is the resting z angle, captured at start, minus 90 degrees.
		switchOpen = Switch.transform.eulerAngles.z - 90 ;
		switchClose = Switch.transform.eulerAngles.z;
	}

	void OnTriggerEnter(Collider other) {
		pushCount++;
		switch (type) {
		case SwitchType.Switch:
			Door.SendMessage("SwitchTheDoor");
			break;
		case SwitchType.Hold:
			Door.SendMessage("SwitchTheDoorValue",true);
			break;
		case SwitchType.Timer:
			Door.SendMessage("SwitchTheDoorValue",true);
			break;
		}
		
		if (type == SwitchType.Timer) {
			iTween.MoveTo(Switch,iTween.Hash(
				"y",pushDown,
				"time",0.5f,
				"easetype",iTween.EaseType.linear
				));
		} else if( type == SwitchType.Switch){
			if(close){
				close = false;
				iTween.RotateTo(Switch,iTween.Hash(
					"z",switchOpen,
					"time",0.5f,
					"easetype",iTween.EaseType.easeOutBack
					));
			}else{
				close = true;
				iTween.RotateTo(Switch,iTween.Hash(
					"z",switchClose,
					"time",0.5f,
					"easetype",iTween.EaseType.easeOutBack
					));
			}
		}
	}
	
	void OnTriggerExit(Collider other) {
		pushCount--;
		switch (type) {
		case SwitchType.Hold:
			StartCoroutine(CloseEvent(0.1f));
			break;
		case SwitchType.Timer:
			StartCoroutine(CloseEvent(timer));
			break;
		}
		if (type == SwitchType.Timer) {
			iTween.MoveTo(Switch,iTween.Hash(
				"y",pushUp,
				"time",0.5f,
				"easetype",iTween.EaseType.easeOutBack
				));
		}
	}
	IEnumerator CloseEvent(float time){
		yield return new WaitForSeconds (time);
		// The check runs when the wait ends, not at the exit. With two bodies, the first exit's
		// close takes effect only if the second body has also left by then.
		if (pushCount == 0) {
			Door.SendMessage("SwitchTheDoorValue",false);
		}
	}

}
