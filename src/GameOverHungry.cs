/*
 * Animates a panel of six sprites. Setting hides everything: the background sits above at y 23,
 * both headers are at scale zero and the three menu items sit below at y -14. FadeIn tweens them
 * to their shown places, and its first header tween chains through oncomplete to fadeinpart1. That
 * step brings in the second header, starts its slow vertical bob and raises the menu items.
 * FadeOut skips the tweens and snaps every sprite to that shown layout at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameOverHungry : MonoBehaviour {

	//bg - 0
	//header1,2 - 1,2
	//menu1,2,3 - 3,4,5
	public tk2dSprite[] sprites;

	void Start()
	{
		Setting();
	}

	IEnumerator test()
	{
		yield return new WaitForSeconds(3f);
		FadeOut();
	}

	void Setting()
	{
		transform.localPosition = new Vector3(0, 0, -3);
		sprites[0].transform.localPosition = new Vector3(sprites[0].transform.localPosition.x , 23, sprites[0].transform.localPosition.z);
		sprites[1].transform.localScale = Vector3.zero;
		sprites[2].transform.localScale = Vector3.zero;
		// Indices 3 to 5 are the menu items. Only their y changes; x and z are kept.
		for(int i = 0; i < 3; i++)	
			sprites[i+3].transform.localPosition = new Vector3(sprites[i+3].transform.localPosition.x, -14, sprites[i+3].transform.localPosition.z);
	}

	void FadeIn()
	{
		Setting();
		iTween.MoveTo(sprites[0].gameObject, iTween.Hash("y", 1.3f, "islocal", true, "time", 0.75f, "easetype", iTween.EaseType.easeInBounce, "ignoretimescale", true));
		iTween.ScaleTo(sprites[1].gameObject, iTween.Hash("scale", Vector3.one, "time", 1, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true, "oncomplete", "fadeinpart1", "oncompletetarget", gameObject));
	}
	
	void fadeinpart1()
	{
		iTween.ScaleTo(sprites[2].gameObject, iTween.Hash("scale", Vector3.one, "time", 1.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
		// Ping-pongs the second header's local y toward 1 and back, with each leg taking 6 s,
		// without end.
		iTween.MoveTo(sprites[2].gameObject, iTween.Hash("y", 1, "islocal", true, "time", 6, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong, "ignoretimescale", true));
		for(int i = 0; i < 3; i++)	
			iTween.MoveTo(sprites[i+3].gameObject, iTween.Hash("y", -7, "islocal", true, "time", 0.5f + (i*0.5f), "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));


	}
	
	void FadeOut()
	{
		sprites[0].transform.localPosition = new Vector3(sprites[0].transform.localPosition.x , 1.3f, sprites[0].transform.localPosition.z);
		sprites[1].transform.localScale = Vector3.one;
		sprites[2].transform.localScale = Vector3.one;
		for(int i = 0; i < 3; i++)	
			sprites[i+3].transform.localPosition = new Vector3(sprites[i+3].transform.localPosition.x, -7, sprites[i+3].transform.localPosition.z);
	}
}
