/*
 * FadeScreen for the options screen. When its forward animation ends it rewinds NextScreen into
 * view. When it is rewound itself, the main camera moves to this screen's x and keeps its y and z.
 * Both directions run at animationSpeed.
 */
using UnityEngine;

public class OptionScript : FadeScreen 
{
	void Update()
	{
		if(play && !animation.isPlaying)
		{
			play = false;
			NextScreen.GetComponent<FadeScreen>().Rewind();
		}
		
		if(rewind)
		{
			rewind = false;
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
