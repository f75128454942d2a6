/*
 * FadeScreen for the achievement screen that plays its clip forward to leave and backward to
 * arrive, at animationSpeed instead of the base speed of 1. When the forward play ends it rewinds
 * NextScreen into view, and on either path it sets the strip's current back to 0.
 */
using UnityEngine;

public class APScript : FadeScreen 
{
	public APItemGen script;
	
	void Update()
	{
		if(play && !animation.isPlaying)
		{
			play = false;
			NextScreen.GetComponent<FadeScreen>().Rewind();
			script.current = 0;
		}
		
		if(rewind)
		{
			script.current = 0;
			rewind = false;
			// As the rewind starts, the main camera moves to this screen's x and keeps its own y
			// and z.
			Camera.main.transform.position = new Vector3(transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
		}
	}
	
	public override void Play()
	{
		play = true;
		animation[clip].time = 0;
		animation[clip].speed = animationSpeed;
		animation.Play(clip);
	}

	public override void Rewind()
	{
		rewind = true;
		animation[clip].time = animation[clip].length;
		animation[clip].speed = -animationSpeed;
		animation.Play(clip);
	}

	public override void EndAnimation()
	{

	}

	public override void StartAnimation()
	{

	}
}
