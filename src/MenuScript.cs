/*
 * FadeScreen for the main menu. After its forward animation ends it either loads the SelectStage
 * scene, when NextScreen has that name, or rewinds NextScreen into view. On its own rewind it
 * places the camera at this screen's x.
 */
using UnityEngine;

public class MenuScript : FadeScreen 
{
	void Update()
	{
		if(play && !animation.isPlaying)
		{
			play = false;
			if(NextScreen.name == "SelectStage")
			{
				Application.LoadLevel("SelectStage");
			}
			else
			{
				NextScreen.GetComponent<FadeScreen>().Rewind();
			}
		}
		
		if(rewind)
		{
			rewind = false;
			// The y and z come from the values recorded at Start, not from the live camera, so any
			// camera y or z change made elsewhere is undone on return to the menu.
			Camera.main.transform.position = new Vector3(transform.position.x, cameraY, cameraZ);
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
