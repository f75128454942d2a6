using UnityEngine;

public class AICatchEvent : MonoBehaviour {

	public delegate void DelegateEvent();
	public event DelegateEvent CaughEvent;
	public Interaction_GuardMan aiAnimationControl;
	public string TargetTag = "Player";


	void Start () {
		aiAnimationControl = gameObject.transform.parent.GetComponent<Interaction_GuardMan> ();
	}

	/// <summary>
	/// Catch is raised only when something has subscribed to CaughEvent.
	/// </summary>
	void OnTriggerEnter( Collider other ){
		Debug.Log ("Collide : " + other.gameObject.name);
		if (other.tag == TargetTag && CaughEvent != null) {
			CaughEvent();
		}
		// Entering a bush always notifies the guard, unlike the throttled check in OnTriggerStay.
		if (other.gameObject.name == "Bush") {
			aiAnimationControl.FoundBush();
			Debug.Log ("Bush Test");
			return;
		}
	}
	private float count;

	void Update (){
		if( count >0){
			count -= Time.deltaTime;
		}
	}

	/// <summary>
	/// Bush notifications here fire only once count has run down to zero, and each one resets it to 3
	/// seconds.
	/// </summary>
	void OnTriggerStay( Collider other ){
		if (other.tag == TargetTag && CaughEvent != null) {
			CaughEvent();
		}
		if (count > 0f) {
			return;
		}
		if (other.gameObject.name == "Bush") {
			aiAnimationControl.FoundBush();
			Debug.Log ("Bush Test");
			count = 3f;
			return;
		}
	}
	
	
}
