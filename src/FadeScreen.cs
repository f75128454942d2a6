/*
 * Base for menu screens that enter and leave through one Animation clip. Play runs the clip
 * forward from its start and Rewind runs it backward from its end, each raising a flag that
 * subclasses poll in Update. Start takes the clip name from the Animation component and records
 * the main camera's y and z.
 */
using UnityEngine;

public class FadeScreen : MonoBehaviour
{
	public string clip;
	
	public GameObject NextScreen;
	
	protected bool play; 	//state play animation
	protected bool rewind;	//state rewind animation
	
	public float animationSpeed = 1f;
	public float speed = 0.1f;
	
	protected float cameraY;
	protected float cameraZ;
	
	protected int delayCamera = -1;

	private void Start()
	{
		if(animation != null)
		{
			clip = animation.clip.name;
		}
		
		cameraY = Camera.main.transform.position.y;
		cameraZ = Camera.main.transform.position.z;
	}	
	
	public virtual void Play()
	{
		play = true;
		animation[clip].time = 0;
		animation[clip].speed = 1f;
		animation.Play(clip);
	}

	public virtual void Rewind()
	{
		rewind = true;
		animation[clip].time = animation[clip].length;
		animation[clip].speed = -1f;
		animation.Play(clip);
	}

	public virtual void EndAnimation()
	{

	}

	public virtual void StartAnimation()
	{

	}
}
