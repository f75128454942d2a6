/*
 * Plays the main camera's audio at a tenth of GameData.sfx. PlaySound plays clips[index] once
 * through this object's AudioSource at volume GameData.sfx.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundCutscene : MonoBehaviour {
    public List<AudioClip> clips;
	// Use this for initialization
	void Start () {
        Camera.main.audio.volume = GameData.sfx * .1f;
        Camera.main.audio.Play();
	}

    void PlaySound(int index)
    {
        audio.PlayOneShot( clips[index], GameData.sfx);    
    }
}
