/*
 * Turns touch or keyboard input into a direction in dir and moves the stick knob to follow the
 * finger. A touch that begins on the knob claims it by finger id; that finger's moves recompute
 * dir through FindDir, and its release recentres the knob. KeyboardInput runs after touches each
 * frame and overrides dir while an axis is nonzero, but clears dir only when no finger holds the
 * stick.
 */
using UnityEngine;

public class AnalogStick : MonoBehaviour {
	public Vector2 initPos;
	
	public GUITexture BG;
	public GUITexture Analog;
	public float Radius = 15.0f;
	public float Speed = 3.0f;
	public float RotationSpeed = 1.0f;
	public bool isWalking;
	
	private int fingerID = -1;
	public Vector2 AnalogCenter;
	private Rect AInitPos;	
	
	private CameraController cc;
	
	public Vector2 dir;
	
	public GameObject player;
	
	
	// Use this for initialization
	void Start () {
		cc = Camera.main.GetComponent<CameraController>();
		
		initPos = new Vector2(Analog.pixelInset.x,Analog.pixelInset.y);
		
		// Screen position of the knob's centre in pixels: the GUITexture's normalized transform
		// position scaled to the screen, plus the inset offset and half its size.
		AnalogCenter = new Vector2(Analog.transform.position.x*Screen.width + Analog.pixelInset.x + Analog.pixelInset.width/2  ,
								  Analog.transform.position.y*Screen.height + Analog.pixelInset.y + Analog.pixelInset.height/2);
		
		player = GameObject.Find("VeggieDog");
		
		AInitPos = Analog.pixelInset;
		// The knob may travel 80% of the background's half width, e.g. a 100-pixel background
		// gives a radius of 40.
		Radius = BG.pixelInset.width/2 * 0.8f;
		
		SetPause();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		InputHandle();
		KeyboardInput();
		
	}
	
	void InputHandle(){
		foreach(Touch t in Input.touches){
			if(t.phase == TouchPhase.Began){
				if(Analog.HitTest(t.position)){
					isWalking = true;
					iTweenEvent.GetEvent(Analog.gameObject,"Active").Play();
					iTweenEvent.GetEvent(BG.gameObject,"Active").Play();
					FindDir(t.position);
					fingerID = t.fingerId;
				}
			}
			else if(t.phase == TouchPhase.Moved){
				if(fingerID == t.fingerId)
					if(isWalking)
						FindDir(t.position);
			}
			else if(t.phase == TouchPhase.Ended)
				if(fingerID == t.fingerId){
					isWalking = false;
					dir = Vector3.zero;
					Analog.pixelInset = AInitPos;
					iTweenEvent.GetEvent(Analog.gameObject,"Idle").Play();
					iTweenEvent.GetEvent(BG.gameObject,"Idle").Play();
					fingerID = -1;
				}
		}
	}
	
	void KeyboardInput(){
		Vector2 dir = new Vector2(Input.GetAxis("Horizontal"),Input.GetAxis("Vertical"));
		if(dir.magnitude>0){
			isWalking = true;
			this.dir = dir;
		}
		else if(fingerID == -1){
			isWalking = false;
			this.dir = Vector3.zero;
		}
	}
	
	void FindDir(Vector2 touch){
		dir = touch - AnalogCenter;
		if(dir.magnitude <= Radius){
			Analog.pixelInset = new Rect(dir.x + AInitPos.x,dir.y + AInitPos.y,AInitPos.width,AInitPos.height);
		}
		else{
			dir.Normalize();
			dir *= Radius;
			Analog.pixelInset = new Rect(dir.x + AInitPos.x,dir.y + AInitPos.y,AInitPos.width,AInitPos.height);
		}
		
		// Dividing by Radius keeps dir's length at most 1, e.g. a touch 80 pixels right with
		// radius 40 is clamped to 40 and becomes (1,0).
		dir /= Radius;
	}
	
	public void SetPlay(){
		BG.enabled = true;
		Analog.enabled = true;
	}
	
	public void SetPause(){
	}
	
	public void SetGameOver(){
		BG.enabled = false;
		Analog.enabled = false;
	}
}
