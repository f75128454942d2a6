/*
 * Picks the player's animation each physics step. It runs while the analog stick reports walking
 * and plays an idle clip otherwise; SetBark plays the bark on demand. Awake puts the base clips on
 * layer 0, bark on 1 and the warp clips on 3, so higher layers override the base motion.
 */
using UnityEngine;

[AddComponentMenu("Controller/Animation Controller")]
public class AnimationController : MonoBehaviour
{
	private AnalogStick analog;
	public float warpSpeed = 1f;
	private int rand = 1;
	
	void Awake ()
	{
		this.animation["Idle"].layer = 0;
		this.animation["Idle2"].layer = 0;
		this.animation["Idle3"].layer = 0;
		this.animation["Run"].layer = 0;
		this.animation["Bark"].layer = 1;
		this.animation["Bark"].speed = 2f;
		this.animation["WarpIn"].layer = 3;
		this.animation["WarpOut"].layer = 3;
		this.animation["WarpIn"].speed = warpSpeed;
		this.animation["WarpOut"].speed = warpSpeed;
	}
	
	void Start()
	{
		this.animation["Run"].speed = 1.5f;
		
		analog = GameObject.Find("AnalogStick").GetComponent(typeof(AnalogStick)) as AnalogStick;
		
	}
	
	void FixedUpdate()
	{
		if (analog.isWalking) {
			animation.CrossFade("Run");
		}else{
			ChangeIdle();
		}
	
	}
	
	public void SetBark()
	{
		audio.Play();
		animation.CrossFade("Bark");
	}
	
	private void ChangeIdle()
	{
		if (rand == 1) {
			animation.CrossFade("Idle");	
		}else{
			// A rand of 2 or 3 plays "Idle2" or "Idle3"; only 1 maps to the plain "Idle" clip.
			animation.CrossFade("Idle" + rand);	
		}
	}
	
	private void Rand()
	{
		rand = Random.Range(1,4);// 1-3
	}
}
