/*
 * Scrolls the credits and returns to the main menu. Holding the mouse speeds the credit state
 * machine up and releasing slows it; a release over the back button spawns the loading object and
 * loads the menu. Once the credits pass z 8, the ending fades in, the back button shows and the
 * ending sound plays once. After that the music fades every frame.
 */
using UnityEngine;

public class CreditScreen : MonoBehaviour
{
	private PlayMakerFSM _creditFSM;
	private Transform _credit;
	private PlayMakerFSM _backFSM;
	private GUITexture _back;
	
	public GameObject loading;
	
	private GameObject ending;
	
	private bool end;
	
	private AudioSource soundEnd;
	
	private float volume = 1;
	
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		_creditFSM = GameObject.Find("Credit").GetComponent<PlayMakerFSM>();
		_back = GameObject.Find("BackButton").guiTexture;
		_backFSM = GameObject.Find("BackButton").GetComponent<PlayMakerFSM>();
		_credit = GameObject.Find("Credit").transform;
		
		ending = GameObject.Find("Ending");
		ending.transform.localScale = Vector3.zero;
		
		audio.volume = volume*GameData.bgm;
		soundEnd = GameObject.Find("Ending").audio;
		soundEnd.volume = GameData.sfx;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		InputHandle();
		
		if (_credit.position.z > 8 && !end) {
			end = true;
			iTweenEvent.GetEvent(ending, "FadeIn").Play();
			
			// Show back button
			_backFSM.Fsm.Event("Show");
			
			soundEnd.volume = 1;
			soundEnd.Play();
		}
		
		if (end) {
			AudioFadeOut();
		}
	}
	
	void InputHandle()
	{
		if(Input.GetMouseButtonDown(0)){
			_creditFSM.Fsm.Event("SpeedUp");
		}
		
		if (Input.GetMouseButtonUp(0)) {
			_creditFSM.Fsm.Event("SpeedDown");
			
			if (_back.HitTest(Input.mousePosition)) {
				Instantiate(loading);
				Application.LoadLevelAsync("MainMenu");
			}
		}
	}
	
	private void AudioFadeOut()
	{
		// SmoothStep with t 0.05 eases by 0.725%, so a volume of 1 becomes about 0.993 on the next
		// frame.
		volume = Mathf.SmoothStep (volume, 0, 0.05f);
		audio.volume = volume*GameData.bgm; 
	}
}
