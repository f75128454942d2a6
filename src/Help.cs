/*
 * Plays the help object's in animation and a sound when the Player enters this trigger, and its
 * out animation when the Player leaves.
 */
using UnityEngine;

public class Help : MonoBehaviour {
	
	public GameObject help;

	
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player"){
			help.animation.Play("t0in");
			audio.volume = GameData.sfx;
			audio.Play();
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.transform.tag=="Player"){
			help.animation.Play("t0out");
		}
	}
}
