/*
 * Runs the level's game state and camera. In Menu and Pause the camera eases back to its starting
 * view, and in Menu a mouse release starts play. In other states it eases toward the player plus
 * offset, and in Playing, touches go to the bark and pause buttons. SetPlay, SetPause and
 * SetGameOver pass the change to the pause button, bark button, analog stick and HP bar, so Start
 * must find all four first.
 */
using UnityEngine;

public enum GameState
{
	Menu,
	Playing,
	Pause,
	GameOver,
	Clear,
}

public class CameraController : MonoBehaviour
{
	public float speed = 0.1f;
	public Vector3 offset;
	private Vector3 tempPauseView;
	public Transform player;
	public GameObject Loading;
	
	private GameObject tap;
	
	public float tempRotX;
	
	public GameState gameState;
	
	// Button
	public PauseButton pause;
	public BarkButton bark;
	
	// UI
	public AnalogStick analog;
	public HPBarPos hpbar;
	
	// Use this for initialization
	void Start()
	{
		tap = GameObject.Find("TapStart");
		
		iTween.AudioTo(gameObject, iTween.Hash("volume", GameData.bgm, "time", 2, "easetype", iTween.EaseType.linear) );
		
		audio.Play();
		
		// CameraPos0 wins over CameraPos1; with neither present the camera keeps its scene
		// position.
		if (GameObject.Find("CameraPos0") != null) {
			transform.position = GameObject.Find("CameraPos0").transform.position;
		}else if (GameObject.Find("CameraPos1") != null) {
			transform.position = GameObject.Find("CameraPos1").transform.position;
		}
		
		tempRotX = transform.rotation.eulerAngles.x;
		
		// This saved start position is the target the camera returns to in Menu and Pause.
		tempPauseView = transform.position;
		
		player = GameObject.FindWithTag("Player").transform;
		
		// Button
		pause = GameObject.Find("PauseButton").GetComponent<PauseButton>();
		bark = GameObject.Find("BarkButton").GetComponent<BarkButton>();
		
		// UI
		analog = GameObject.Find("AnalogStick").GetComponent<AnalogStick>();
		hpbar = GameObject.Find("HPBar").GetComponent<HPBarPos>();
	}
	
	// Update is called once per frame
	void Update()
	{
		if ( gameState == GameState.Menu || gameState == GameState.Pause ) {
			if ((int)gameState == (int)GameState.Menu) {
				InputMenu();
			}
			// The factor speed*deltaTime is the share of the remaining gap covered per frame:
			// speed 0.1 at 60 fps closes about 0.17% each frame.
			transform.position = Vector3.Lerp(transform.position, tempPauseView, speed*Time.deltaTime);
		}else{
			
			if (gameState == GameState.Playing) {
				InputHandle();	
			}
			
			transform.position = Vector3.Lerp(transform.position, player.position + offset, speed*Time.deltaTime);
		}
	}
	
	void InputMenu()
	{
		if (Input.GetMouseButtonUp(0)) {
			StartPlay();
		}
	}
	
	void StartPlay()
	{
		GameObject[] npcs = GameObject.FindGameObjectsWithTag("Enemy");
		foreach( GameObject enemy in npcs) {
			if (enemy.animation["Sight"] != null) {
				enemy.animation["Sight"].speed = 0.5f;
			}
		}
		
		gameState = GameState.Playing;
		
		SetPlay();
		
		GetComponent<PlayMakerFSM>().Fsm.Event("Disable");
	}
	
	void InputHandle()
	{
		foreach(Touch touch in Input.touches){
			if (touch.phase == TouchPhase.Began) {
				bark.InputBegin(touch.position);
				pause.InputBegin(touch.position);
			}else if (touch.phase == TouchPhase.Ended) {
				bark.InputEnd(touch.position);
				pause.InputEnd(touch.position);
				
				// Both click flags are cleared only after both buttons have received the release
				// position.
				ResetButtonState();
			}
		}
		
		pause.EscapeButton();
	}
	
	public void SetLoading()
	{
		Instantiate(Loading);
	}
	
	public void SetPlay()
	{
		pause.SetPlay();
		bark.SetPlay();
		
		analog.SetPlay();
		hpbar.SetPlay();
	}
	
	public void SetPause()
	{
		pause.SetPause();
		bark.SetPause();
		
		analog.SetPause();
		hpbar.SetPause();
	}
	
	public void SetGameOver()
	{
		pause.SetGameOver();
		bark.SetGameOver();
		
		analog.SetGameOver();
		hpbar.SetGameOver();
		
		iTween.AudioTo(gameObject, iTween.Hash("volume", 0, "time", 1, "easetype", iTween.EaseType.linear) );
	}
	
	private void ResetButtonState()
	{
		pause.clickThis = false;
		bark.clickThis = false;
	}
}
