/*
 * Plays a guard's legacy Animation clips in response to the ToGreen, ToYellow and ToRed events of
 * the parent's Interaction_GuardMan, so that component must be on the parent before Start runs.
 * Most routines follow one pattern: call StopPartol, cross-fade a clip, wait, then call
 * StartPartol and cross-fade a movement clip. HearBark is public and can be reached by message.
 */
using UnityEngine;
using System.Collections;

public class AIAnimationControl : MonoBehaviour {

	Animation anim;
	Interaction_GuardMan ig;

	public AnimationClip startClip;
	public float sightTime = 3;
	public float shockingTime = 1;
	public float ShockBarkTime = 3;

	int hearbarkCount = 0;

	void Start () {
		anim = GetComponent<Animation> ();
		ig = transform.parent.GetComponent<Interaction_GuardMan> ();
		ig.ToGreen += ToGreen;
		ig.ToYellow += ToYellow;
		ig.ToRed += ToRed;

		anim ["Sight"].speed = 0.5f;
		// On layer 1, Alert plays above the base-layer clips instead of replacing them.
		anim ["Alert"].layer = 1;
		anim ["RunAtk"].speed = 1.5f;
		
		anim.CrossFade (startClip.name);
	}
	
	void ToGreen(){
		if(ig.partolType){
			StartCoroutine(toGreenPartol());
		}else{
		}
	}


	IEnumerator toGreenPartol(){
		if( !GameObject.Find("VeggieDog").GetComponent<PlayerStatus>().isDigging ){
			ig.StopPartol();
			anim.CrossFade("Sight",0.1f);
			yield return new WaitForSeconds(sightTime);
			ig.StartPartol();
			anim.CrossFade("Run",0.1f);
		}
	}

	void ToYellow(){
		anim.CrossFade ("Run");
	}

	void ToRed(){
		StartCoroutine (ShockAndCharge ());
	}

	IEnumerator ShockAndCharge(){
		Debug.Log (gameObject.name+"Alertttttt");
		audio.Play ();
		ig.StopPartol ();
		anim.CrossFade ("Alert",0.1f);
		yield return new WaitForSeconds (shockingTime);
		StartCoroutine (StartChange ());
	}

	IEnumerator StartChange(){
		yield return new WaitForSeconds(0.25f);
		ig.StartPartol ();
		anim.CrossFade ("RunAtk", 0.1f);
	}


	public void HearBark(){
		StartCoroutine (HearBarkAction ());
	}

	IEnumerator HearBarkAction(){
		// Overlapping barks are counted. With two barks half a second apart, the count goes 1, 2,
		// then 1 when the first wait ends (the patrol stays stopped) and 0 when the second ends,
		// and only that call restarts the patrol.
		hearbarkCount++;
		ig.StopPartol ();
		anim.CrossFade ("Alert",0.1f);
		yield return new WaitForSeconds (0.5f);
		anim.Stop ();
		yield return new WaitForSeconds (ShockBarkTime);
		hearbarkCount--;
		if (hearbarkCount == 0) {
			ig.StartPartol ();
			anim.CrossFade ("Sight");
		}
	}

	public IEnumerator FoundBushAnim()
	{
		ig.StopPartol ();
		anim.CrossFade ("Sight",0.1f);
		yield return new WaitForSeconds (sightTime);
		ig.StartPartol ();
		anim.CrossFade("Run",0.1f);
		Debug.Log ("FoundBushAnim");
	}

	void Anim_Arrived()
	{
		ig.ArriveSpot();
		anim.CrossFade("Sight",0.1f);
	}
}
