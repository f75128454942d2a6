/*
 * Sets up and plays an animated game-over panel built from smoke sprites and header sprites. Start
 * only puts every piece in its hidden starting pose through SettingFadeIn. FadeIn pauses game
 * time, resets that pose and grows each smoke with iTween. When the last smoke finishes,
 * smokeComplete drops sprites[0] into place, and its own completion calls headerfadein to raise
 * sprites[1] to sprites[3].
 */
using UnityEngine;
using System.Collections;

public class GameOverCatch : MonoBehaviour {
	public tk2dSprite[] smokes;
	public tk2dSprite[] sprites;
	// Use this for initialization
	void Start () {
		SettingFadeIn();
	}

	IEnumerator test() {
		yield return new WaitForSeconds(4);
		FadeOut();
	}

	void SettingFadeIn() {
		transform.localPosition = new Vector3(0, 0, -3);
		foreach(tk2dSprite t in smokes)
		{
			Transform tt = t.transform;
			tt.rotation = Quaternion.Euler(0, 0, Random.Range (0, 360));
			tt.localScale = Vector3.zero;
			tt.localPosition = new Vector3(tt.localPosition.x, tt.localPosition.y, Random.Range (-1f, 1f));
		}
		// The sprites array needs at least four entries: index 0 starts above the view and indices
		// 1 to 3 start below it.
		Vector3 p = sprites[0].transform.localPosition;
		p.y = 20f;
		sprites[0].transform.localPosition = p;
		for(int i=0;i<3;i++)
		{
			p = sprites[1+i].transform.localPosition;
			p.y = -20f;
			sprites[1+i].transform.localPosition = p;
		}
	}

	void FadeIn() {
		// Time.timeScale is 0 here, so every tween in this chain passes ignoretimescale; otherwise
		// they would not advance.
		Time.timeScale = 0;
		SettingFadeIn();
		int cnt = 0;
		foreach(tk2dSprite t in smokes)
		{
			cnt++;
			Hashtable h = new Hashtable();
			h.Add("scale", Vector3.one);
			h.Add("time", Random.Range (0.5f, 1.5f));
			h.Add ("easetype", iTween.EaseType.easeOutBack);
			h.Add ("ignoretimescale", true);
			// Only the smoke at the end of the array gets the oncomplete callback, which starts
			// the header sequence.
			if(cnt == smokes.Length)
			{
				h.Add("oncomplete", "smokeComplete");
				h.Add ("oncompletetarget", gameObject);
			}
			iTween.ScaleTo(t.gameObject, h);
		}

	}
	void smokeComplete() {
		iTween.MoveTo(sprites[0].gameObject, iTween.Hash("y", 6.5f, "time", 0.5f, "easetype",
        	iTween.EaseType.easeOutBack, "ignoretimescale", true, "oncomplete", "headerfadein", "oncompletetarget", gameObject));

	}
	void headerfadein() {
		for(int i=0;i<3;i++)
		{
			// Durations are 0.5, 0.75 and 1.0 seconds for i = 0, 1, 2, so the three sprites settle
			// one after another.
			iTween.MoveTo(sprites[1+i].gameObject, iTween.Hash("y", -7, "time", 0.5f + i*0.25f, "easetype",
                                                            iTween.EaseType.easeOutExpo, "ignoretimescale", true));
		}
	}

	void FadeOut() {

	}
}
