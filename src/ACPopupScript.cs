/*
 * Shows queued text popups one at a time: CallAC appends a description, and play starts the
 * animation only when none is running. The animation is an iTween chain in which each step's
 * oncomplete names the next method on this object. The first sprite drops in, the second slides
 * in, the text grows, there is a one-second hold, and then both sprites slide out. fadeoutcomplete
 * then drops the shown entry and starts the next one. Every tween ignores timescale, so popups
 * still run while the game is frozen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ACPopupScript : MonoBehaviour {


	//s0 - sprite, s1 - plate
	public tk2dSprite[] sprites;
	public GameObject desGO;
	/// <summary>
	/// Looked up in Start, so CallAC needs Start to have run first.
	/// </summary>
	TextMesh des;

	/// <summary>
	/// While playing is true, queues[0] is the text on screen and later entries wait their turn.
	/// </summary>
	public List<string> queues;
	public bool playing;

	void Start()
	{
		des = desGO.GetComponentInChildren<TextMesh>();
		Setting();
	}	

	IEnumerator test()
	{
		yield return new WaitForSeconds(2);
		CallAC("123");
	}

	public void CallAC(string description)
	{
		queues.Add(description);
		play();
	}

	void play()
	{
		if(!playing)
		{
			playing = true;
			Setting();
			des.text = queues[0];
			FadeIn();
		}
	}

	void Setting()
	{
		//sprites[0] - Y
		//sprites[1] - X
		SetPos(sprites[0], 5, 13);
		SetPos(sprites[1], 30, 6.5f);
		// X scale 0 hides the text until fadeinpart2 grows it back to one.
		desGO.transform.localScale = new Vector3(0, 1, 1);
	}

	void FadeIn()
	{
		iTween.MoveTo(sprites[0].gameObject, iTween.Hash("y", 8.2f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "ignoretimescale", true, "oncomplete", "fadeinpart1", "oncompletetarget", gameObject));
	}

	void fadeinpart1()
	{
		iTween.MoveTo(sprites[1].gameObject, iTween.Hash("x", 8.5f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true, "oncomplete", "fadeinpart2", "oncompletetarget", gameObject));
	}

	void fadeinpart2()
	{
		iTween.ScaleTo(desGO, iTween.Hash("scale", Vector3.one, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true, "oncomplete", "startfadeout", "oncompletetarget", gameObject));
	}

	void startfadeout()
	{
		// Tweens to the current scale, so nothing visibly changes; it only waits one second before
		// FadeOut. One popup lasts 0.5 + 0.5 + 0.75 + 1 + 0.5 = 3.25 s.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", gameObject.transform.localScale, "time", 1, "ignoretimescale", true, "oncomplete", "FadeOut"));
	}

	void FadeOut()
	{
		iTween.MoveTo(sprites[0].gameObject, iTween.Hash("y", 13, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true));
		iTween.MoveTo(sprites[1].gameObject, iTween.Hash("x", 30, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "ignoretimescale", true, "oncomplete", "fadeoutcomplete", "oncompletetarget", gameObject));

	}

	void fadeoutcomplete()
	{
		playing = false;
		// Removing only after the slide-out keeps queues[0] on screen for the whole animation.
		queues.RemoveAt(0);
		if(queues.Count > 0)
			play();
	}

	void SetPos(tk2dSprite src, Vector3 pos)
	{
		src.transform.localPosition = pos;
	}
	void SetPos(tk2dSprite src, float x, float y)
	{
		src.transform.localPosition = new Vector3(x, y, src.transform.localPosition.z);
	}
}
