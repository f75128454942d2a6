/*
 * Raises OnOpenFinished and disables the collider in CallEventOpenFinished, and re-enables the
 * collider in OnClose. DoorOpen plays at double speed.
 */
using UnityEngine;

public class SwitchDoorEvent : MonoBehaviour {


	public delegate void SwitchDoorDelegate();
	public event SwitchDoorDelegate OnOpenFinished;

	void Start () {
		animation["DoorOpen"].speed = 2f;
	}

	void CallEventOpenFinished(){
		if( OnOpenFinished !=null )
			OnOpenFinished();
		collider.enabled = false;
	}

	void OnClose(){
		collider.enabled = true ;
	}
}
