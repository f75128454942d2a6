/*
 * Opens and closes a door through its legacy animation, driven by the switch methods. Every state
 * change, including the one Start makes, sends OnNavigationRequestFailed upward from each
 * Enemy-tagged object. Closing reactivates the door object first, and it is deactivated again when
 * the child SwitchDoorEvent raises OnOpenFinished.
 */
using UnityEngine;
using System.Collections;

public class SwitchDoor : MonoBehaviour {

	public GameObject DoorObject;
	public float time;
	public bool StartOpen;

	public Color color;
	public Transform[] forSwitchs;

	protected bool _open;

	/// <summary>
	/// Properties for EventChannel,
	/// Use true for event open.
	/// </summary>
	protected bool on {
		get {
			return _open;
		}
		set {
			_open = value;
			if( !_open ){
				DoorObject.active = true;
			}
			
			DoorObject.animation.Play( _open ? "DoorOpen":"DoorClose");

			GameObject[] enemy = GameObject.FindGameObjectsWithTag("Enemy");
			for( int i = 0; i < enemy.Length ;i++ ){
				enemy[i].SendMessageUpwards("OnNavigationRequestFailed",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	void Start () {
		on = StartOpen;
		GetComponentInChildren<SwitchDoorEvent> ().OnOpenFinished += new SwitchDoorEvent.SwitchDoorDelegate (OnOpenComplete);
	}

	void OnDrawGizmos(){
		Gizmos.color = color;
		Gizmos.DrawSphere(DoorObject.transform.position,0.3f);
		foreach(Transform t in forSwitchs ) {
			Gizmos.DrawSphere(t.position,0.3f);
		}
	}

	public void SwitchTheDoor(){
		if (on) {
			on = false;	
		}else{
			on = true;
		}
	}

	public void SwitchTheDoorValue(bool open){
		on = open;
	}

	public void SwitchTimerTheDoor(float timer){
		on = true;
		// A later state change does not cancel this wait, so the door still closes when timer runs
		// out.
		StartCoroutine (CloseDoor (timer));
	}

	IEnumerator CloseDoor(float time)
	{
		yield return new WaitForSeconds (time);
		on = false;
	}

	void OnOpenComplete(){
		DoorObject.active = false;
	}


}
