/*
 * Tracks the player's timed power-ups. SetDigging and SetRunning start countdowns from their max
 * values: digging swaps the visible model for the digging one, and running turns on the run
 * particles. FixedUpdate counts each timer down and undoes its effect once the timer drops below
 * zero. SetDead reports the catch to the gameplay UI only the first time, and Start places the
 * player at the Respawn object.
 */
using UnityEngine;

public class PlayerStatus : MonoBehaviour {
	
	public bool isDigging;
	public float diggingTime;
	public float diggingTimeMax = 5;
	
	public bool isRunning;
	public float runningTime;
	public float runningTimeMax = 5;
	
	public GameObject GameOverCatch;
	private bool caught;
	
	public GameObject diggingDog;
	public GameObject animDigDog;
	public GameObject body;
	public GameObject head;
	
	public ParticleEmitter emitRun;
	
	private CameraController cc;
	private HPBar hpGui;
	
	void Start(){
		transform.position = GameObject.Find("Respawn").transform.position;
	}

	
	void FixedUpdate(){
		if (isDigging) {
			diggingTime -= Time.deltaTime;
			// With diggingTimeMax 5 and a 0.02 s fixed step, this ends after about 250 steps.
			if (diggingTime<0) {
				isDigging = false;
				diggingDog.renderer.enabled = false;
				body.renderer.enabled = true;
				head.renderer.enabled = true;
				animDigDog.animation.Stop();
			}
		}
		
		if (isRunning) {
			runningTime -= Time.deltaTime;
			if (runningTime<0) {
				isRunning = false;
				emitRun.emit = false;
			}
		}
	}
	
	public void SetDigging()
	{
		isDigging = true;
		// Collecting the same power again resets the timer to the full max rather than adding to
		// it.
		diggingTime = diggingTimeMax;
		diggingDog.renderer.enabled = true;
		body.renderer.enabled = false;
		head.renderer.enabled = false;
		animDigDog.animation.Play();
	}
	
	public void SetRunning()
	{
		isRunning = true;
		runningTime = runningTimeMax;
		emitRun.emit = true;
	}
	
	public void SetDead()
	{
		if (!caught) {
			caught = true;
			GameObject.Find("GamePlay UI").SendMessage("GetCaugh");
			AchieveCatched();	
		}
		
	}
	
	private void SetPos(GameObject go)
	{
		Vector3 offset = new Vector3(0, -5, 0);
		Camera.main.transform.rotation = Quaternion.Euler(90,0,0);
		go.transform.position = Camera.main.transform.position + offset;
		go.transform.parent = Camera.main.transform;
		Camera.main.transform.rotation = Quaternion.Euler(Camera.main.GetComponent<CameraController>().tempRotX, 0, 0);
	}
	
	private void AchieveCatched(){
	}
}
