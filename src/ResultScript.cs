/*
 * Times a level and shows a results panel with the clear time and the stored best time. Start or
 * StartGame records startTime. FadeIn calls ResultCal to compute and save the result, freezes the
 * game after one second, resets the panel and starts an iTween chain. First the background and
 * header come in, then the two score texts widen, then scoring counts the clear time up and raises
 * the bonus sprites. On a new best, two extra sprites appear and curtimecomplete counts the best
 * time down to the new value.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResultScript : MonoBehaviour {

	public bool isHiScore;  

	//bg - 0
	//header - 1
	//bonus - 2,3,4
	//sprite -5,6
	public tk2dSprite[] sprites;

	//score - 0 - besttime, 1 - curtime
	public TextMesh[] scores;

	private float startTime;

	public int time;
	public int besttime;

	void Start()
	{
		startTime = Time.time;
		Setting();
	}

	public void StartGame()
	{
		startTime = Time.time;
	}

	void ResultCal()
	{
		// Counts whole seconds, truncated, so 95.8 s elapsed gives 95.
		time = (int)(Time.time - startTime);
		// Stored per scene name. With nothing saved it defaults to 120 s, so only a clear under
		// two minutes beats it, and a tie does not.
		int preTime = PlayerPrefs.GetInt("BestTime_" + Application.loadedLevelName, 120);
		besttime = preTime;
		if(time < besttime)
		{
			PlayerPrefs.SetInt("BestTime_" + Application.loadedLevelName, time);
			isHiScore = true;
		}

		// 95 s formats as "01 : 35". The clear time starts at zero here and is counted up by
		// scoring.
		scores[0].text = "Best Time     " + string.Format("{0:00} : {1:00}", preTime/60, preTime%60);
		scores[1].text = "Clear Time    " + string.Format("{0:00} : {1:00}", 0, 0);
	}

	void Setting()
	{
		transform.localPosition = new Vector3(0,0,0);
		SetY(sprites[0], 20);
		SetScale(sprites[1], Vector3.zero);

		for(int i = 0; i < 3; i++)
			SetY(sprites[2+i], -20);	

		SetScale(sprites[5], Vector3.zero);
		SetScale(sprites[6], Vector3.zero);

		// X scale 0 hides the texts while keeping their 0.13 y and z; textscore widens x back to
		// 0.13.
		scores[0].transform.localScale = new Vector3(0, 0.13f, 0.13f);
		scores[1].transform.localScale = new Vector3(0, 0.13f, 0.13f);
	}

	IEnumerator setTimeScale()
	{
		yield return new WaitForSeconds(1);
		Time.timeScale = 0;
	}

	void FadeIn()
	{
		ResultCal();
		// WaitForSeconds uses scaled time, so this fires one second after FadeIn while time is
		// still running.
		StartCoroutine(setTimeScale());
		Setting();
		iTween.MoveTo(sprites[0].gameObject, iTween.Hash("y", 6.5f, "time", 1, "easetype", iTween.EaseType.easeInBounce, "ignoretimescale", true, "oncomplete", "textscore", "oncompletetarget", gameObject));
		iTween.ScaleTo(sprites[1].gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
	}

	void textscore()
	{
		iTween.ScaleTo(scores[0].gameObject, iTween.Hash("x", 0.13f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
		iTween.ScaleTo(scores[1].gameObject, iTween.Hash("x", 0.13f, "time", 0.6f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true, "oncomplete", "scoring", "oncompletetarget", gameObject));

	}

	void scoring()
	{
		// ValueTo calls updatecurtime every frame with a float running from 0 to time over 1.5 s.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", time, "time", 1.5f, "onupdate", "updatecurtime", "oncomplete", "curtimecomplete", "ignoretimescale", true));

		if(isHiScore)
		{			
			for(int i = 0; i < scores.Length; i++)
				iTween.MoveTo(scores[i].gameObject, iTween.Hash("x", scores[i].transform.position.x - 5, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBack, "ignoretimescale", true));
			iTween.ScaleTo(sprites[5].gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
			iTween.ScaleTo(sprites[6].gameObject, iTween.Hash("scale", Vector3.one, "time", 0.75f, "easetype", iTween.EaseType.easeOutBack, "ignoretimescale", true));
			iTween.RotateAdd(sprites[6].gameObject, iTween.Hash("z", 360, "time", 5, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear, "ignoretimescale", true));
		}

		headerfadein();
	}

	void curtimecomplete()
	{
		if(isHiScore)
		{
			// Counts the best-time text from the old best down to the new time, which ResultCal
			// has already saved.
			iTween.ValueTo(gameObject, iTween.Hash("from", besttime, "to", time, "time", 0.5f, "onupdate", "updatebesttime", "oncomplete", "besttimecomplete", "ignoretimescale", true));		
		}
	}

	void besttimecomplete()
	{
	}

	void updatecurtime(float update)
	{
		// The cast binds to update before the division, so 95.7 becomes 95 and shows "01 : 35".
		scores[1].text = "Clear Time    " + string.Format("{0:00} : {1:00}", (int)update/60, (int)update%60);
	}
	void updatebesttime(float update)
	{
		scores[0].text = "Best Time     " + string.Format("{0:00} : {1:00}", (int)update/60, (int)update%60);
	}


	void headerfadein()
	{
		Hashtable ht;

		for(int i = 0; i < 3; i++)			
		{
			ht = new Hashtable();
			ht.Add("y", -7);
			ht.Add("time", 0.5f + (i * 0.25f));
			ht.Add("easetype", iTween.EaseType.easeOutBack);
			ht.Add("ignoretimescale", true);
			// There is no "islocal", so y -7 is a world position. The three sprites arrive after
			// 0.5, 0.75 and 1 s.
			iTween.MoveTo(sprites[2+i].gameObject, ht);
		}
	}

	void FadeOut()
	{
	}

	void endfadeout()
	{
	}

	void SetY(tk2dSprite src, float y)
	{
		Vector3 temp = src.transform.localPosition;
		temp.y = y;
		src.transform.localPosition = temp;
	}


	void SetScale(tk2dSprite src, Vector3 scale)
	{
		src.transform.localScale = scale;
	}
}
