/*
 * Runs the gameplay HUD. A hunger bar drains over timeToDie seconds, a bark counter lets the
 * player message every Enemy-tagged object, and pause, resume and game-over panels are driven by
 * SendMessage. The gameovered flag makes sure only the first of hunger or capture fades in its
 * panel. Side menus snap out at Start and slide with the pause state.
 */
using UnityEngine;

public class GameplayUI : MonoBehaviour {

	public Camera cameraUI;
	
	public GameObject gameoverCatch;
	public GameObject gameoverHungry;
	public GameObject hpbar;

	public GameObject pause;
	public GameObject result;

	public GameObject achievement;

	public GameObject barkButton;
	public GameObject mission;

	public Transform hp;
	public float timeToDie;
	public float gotVeggieHP;

	private float deceaseHP;

	private Vector3 scaleHP;

	private bool gameovered;

	public int barkCount;

	public MenuSideScreen[] sides;

	/// <summary>
	/// Because this is static, it counts Start calls across scene loads. Full-screen ads fire at
	/// loads 2, 6, 10 and so on, since each satisfies (CountLoad + 2) % 4 == 0.
	/// </summary>
	static int CountLoad = 0;
	void Start () {
		CountLoad++;
		if (LunarAdmob.cur != null)
						LunarAdmob.cur.ShowBanner ();
		if (CountLoad == 2) {
						if (LunarAdmob.cur != null)
								LunarAdmob.cur.ShowFullScreen (TYPEADSFull.Video);
				} else if ((CountLoad + 2) % 4 == 0) {
						if (LunarAdmob.cur != null)
								LunarAdmob.cur.ShowFullScreen (TYPEADSFull.Video);
				}
		barkCount = 1;

		// This is the per-second drop in bar scale. A timeToDie of 20 gives 0.05 per second, so a
		// full bar of 1 empties in 20 seconds.
		deceaseHP = 1f / timeToDie;
		hp.localScale = Vector3.one;
		scaleHP = hp.localScale;
		gameovered = false;

		foreach(MenuSideScreen screen in sides){
			screen.SetOut();
		}
	}

	public void SideMenuIn(){
		foreach(MenuSideScreen screen in sides){
			screen.In();
		}
	}
	
	void Update () {
		scaleHP.x -= deceaseHP * Time.deltaTime;
		scaleHP.x = Mathf.Clamp( scaleHP.x ,0f ,1f );
		// The target is clamped to 0..1, and the shown scale moves 10% of the way to it each
		// frame, so the game-over check uses the lagging shown value.
		hp.localScale = Vector3.Lerp (hp.localScale, scaleHP, 0.1f);

		if( hp.localScale.x <= 0.01f){
			if(!gameovered)
				gameoverHungry.SendMessage("FadeIn");
			gameovered = true;
			if (LunarAdmob.cur != null)
								LunarAdmob.cur.ShowBanner ();
		}

		InputHandle ();
	}

	void InputHandle(){
		foreach (Touch touch in Input.touches) {
			if ( touch.phase == TouchPhase.Ended ){
				Ray ray = cameraUI.ScreenPointToRay( touch.position );
				RaycastHit hit = new RaycastHit();
				if( Physics.Raycast(ray , out hit ) ){
					if( hit.collider.name == barkButton.name ){
						print("barking");
					}
				}
			}
		}
	}

	void Barking(){
		// At zero this does nothing. Spending the last bark dims the button to quarter alpha.
		if (barkCount > 0) {
						barkCount--;
						if (barkCount == 0) {
								barkButton.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.25f);
						}

						Debug.Log ("Barking");
						GameObject[] enemy = GameObject.FindGameObjectsWithTag ("Enemy");
						GameObject.Find ("VeggieDog").GetComponent<AnimationController> ().SetBark ();
						foreach (GameObject go in enemy) {
							go.SendMessage ("HearBark");
						}
				} 
	}

	public void gotVeggie(){
		// This adds to the target without a clamp, and Update clamps it to 1 on the next frame.
		scaleHP.x += gotVeggieHP;
		barkCount++;
		if (barkCount > 0) {
						barkButton.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				}
		
	}

	void GetCaugh(){
		if(!gameovered) 
			gameoverCatch.SendMessage("FadeIn");
		gameovered = true;
		if (LunarAdmob.cur != null)
						LunarAdmob.cur.ShowBanner ();

	}

	void Pause(){


		foreach(MenuSideScreen screen in sides){
			screen.Out();
		}
		mission.GetComponent<MissionNumber> ().SetVisible (true);
		pause.SendMessage ("FadeIn");
		Camera.mainCamera.GetComponent<CameraGamePlay> ().ZoomOut ();

		if (LunarAdmob.cur != null)
			LunarAdmob.cur.ShowBanner ();

	}

	void Resume(){
		if (LunarAdmob.cur != null)
						LunarAdmob.cur.HideBanner ();

		foreach(MenuSideScreen screen in sides){
			screen.In();
		}

		mission.GetComponent<MissionNumber> ().SetVisible (false);
		pause.SendMessage ("FadeOut");
		Camera.mainCamera.GetComponent<CameraGamePlay> ().ZoomIn ();

	}

	void PauseRestart(){
	}
}
