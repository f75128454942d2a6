/*
 * Fades a help screen in by storing the three textures' colours, starting them transparent, then
 * easing toward the stored colours while setting the game state to Pause every frame. A touch
 * ending on the exit texture sets Out; the colours then ease to transparent, the state is set to
 * Playing each frame, and the object destroys itself one second later.
 */
using UnityEngine;

public class HelpController : MonoBehaviour {
	
	public GUITexture exit;
	public GUITexture filter;
	public GUITexture help;
	
	public float speed = 0.1f;
	
	private bool Out = false;
	
	private Color tempExit;
	private Color tempFilter;
	private Color tempHelp;
	
	// Use this for initialization
	void Start () {
		
		tempExit = exit.color;
		tempFilter = filter.color;
		tempHelp = help.color;
		
		exit.color = new Color(0,0,0,0);
		filter.color = new Color(0,0,0,0);
		help.color = new Color(0,0,0,0);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Out){
			exit.color = Color.Lerp(exit.color,new Color(0,0,0,0),speed);
			filter.color = Color.Lerp(filter.color,new Color(0,0,0,0),speed);
			help.color = Color.Lerp(help.color,new Color(0,0,0,0),speed);
			Camera.main.GetComponent<CameraController>().gameState = GameState.Playing;
		}
		else{
			exit.color = Color.Lerp(exit.color,tempExit,speed);
			filter.color = Color.Lerp(filter.color,tempFilter,speed);
			help.color = Color.Lerp(help.color,tempHelp,speed);
			Camera.main.GetComponent<CameraController>().gameState = GameState.Pause;
		}
	}
	
	void OnGUI(){
		if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				if(exit.HitTest(Input.GetTouch(0).position)){
					Out = true;
					Destroy(gameObject,1f);
				}
			}
		}
	}
	
}
