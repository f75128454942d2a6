/*
 * Shows and hides a pause menu and freezes the game while it is open. Start caches the five
 * sprites in temp and shrinks them all to zero. FadeIn moves the panel into place and opens the
 * black backdrop, first in x and then in y while the header grows, and then pops in the three
 * buttons. FadeOut reverses this, and blackfadeout restores Time.timeScale to 1 and moves the
 * panel away. Every tween ignores timescale because timeScale is 0 for most of the show and all of
 * the hide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PauseGameScript : MonoBehaviour {

	//Black, Header
	//Restart, Resume, MainMenu
	public tk2dSprite Black;
	public tk2dSprite Header;
	public tk2dSprite Restart;
	public tk2dSprite Resume;
	public tk2dSprite MainMenu;

	private tk2dSprite[] temp;

	private Transform tran;

	void Start()
	{
		tran = transform;

		temp = new tk2dSprite[5];
		temp[0] = Black;
		temp[1] = Header;
		temp[2] = Restart;
		temp[3] = Resume;
		temp[4] = MainMenu;
		foreach(tk2dSprite _sprite in temp)
			_sprite.transform.localScale = Vector3.zero;
	}

	IEnumerator test()
	{
		yield return new WaitForSeconds(3);
		FadeIn();
	}

	IEnumerator testout()
	{
		yield return new WaitForSeconds(8);
		FadeOut();
	}

	public void FadeIn()
	{
		// WaitForSeconds runs on scaled time, so the freeze starts 0.3 s in, just after the 0.25 s
		// first backdrop step.
		StartCoroutine(WaitTimeScale0());
		tran.position = new Vector3(100, 0, 0);
		// Only x grows here. Y stays zero from Start or from a previous FadeOut, so the backdrop
		// stays invisible until blackfadeinpart1 grows y.
		iTween.ScaleTo(Black.gameObject, iTween.Hash("x", 1, "time", 0.25f, "easetype", iTween.EaseType.easeInExpo, "oncomplete", "blackfadeinpart1", "oncompletetarget", gameObject, "ignoretimescale", true));
	}
	
	IEnumerator WaitTimeScale0()
	{
		yield return new WaitForSeconds(0.3f);
		Time.timeScale = 0;
	}

	void blackfadeinpart1()
	{
		iTween.ScaleTo(Black.gameObject, iTween.Hash("y", 1, "time", 0.25f, "easetype", iTween.EaseType.easeInExpo, "ignoretimescale", true));
		iTween.ScaleTo(Header.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "headerfadein", "oncompletetarget", gameObject, "ignoretimescale", true));
	}
	
	void headerfadein()
	{
		iTween.ScaleTo(Restart.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
		iTween.ScaleTo(Resume.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
		iTween.ScaleTo(MainMenu.gameObject, iTween.Hash("scale", Vector3.one, "time", 1, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
	}
	
	public void FadeOut()
	{
		// Restart has the longest shrink at 1 s, so its oncomplete fires after all three buttons
		// are gone and starts menufadeout.
		iTween.ScaleTo(Restart.gameObject, iTween.Hash("scale", Vector3.zero, "time", 1, "easetype", iTween.EaseType.easeInBack, "oncomplete", "menufadeout", "oncompletetarget", gameObject, "ignoretimescale", true));
		iTween.ScaleTo(Resume.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.75f, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true));
		iTween.ScaleTo(MainMenu.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true));
	}
	
	void menufadeout()
	{
		iTween.ScaleTo(Header.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true));
		iTween.ScaleTo(Black.gameObject, iTween.Hash("scale", Vector3.zero, "time", 1, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true, "oncomplete", "blackfadeout", "oncompletetarget", gameObject));
	}
	
	void blackfadeout()
	{
		Time.timeScale = 1;
		// Parks the panel at y -100; FadeIn brings it back to (100, 0, 0).
		tran.position = new Vector3(100 , -100 , 0);
	}
}
