/*
 * FadeScreen for the title screen. Play always sets NextScreen to the object named "MenuScreen",
 * so whatever the inspector held, that screen is rewound in when the forward animation ends. On
 * its own rewind the camera moves to this screen's x.
 */
using UnityEngine;

public class StartScript : FadeScreen 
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
		NextScreen = GameObject.Find("MenuScreen");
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
