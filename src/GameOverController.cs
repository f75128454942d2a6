/*
 * Puts the camera into the game-over state on Start and handles mouse clicks on 3D buttons. A
 * press raycasts and remembers the Button3D hit, calling HitBegin; a release over a collider with
 * the same name plays its sound and calls HitEnd, while a release over another collider resets and
 * forgets the remembered button.
 */
using UnityEngine;

public class GameOverController : MonoBehaviour {
	
	public Button3D buttonBegin;
	
	private CameraController cc;
	
	// Use this for initialization
	void Start () {
		cc = Camera.main.GetComponent<CameraController>();
		cc.gameState = GameState.GameOver;
		cc.SetGameOver();
		Destroy(GameObject.Find("Collision"));
	}
	
	// Update is called once per frame
	void Update () {
		InputBegin();
		InputEnd();
	}
	
	void InputBegin(){
		bool b = Input.GetMouseButtonDown(0);
		if(b){
			Ray click = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(click,out hit)){
				buttonBegin = hit.collider.GetComponent<Button3D>();
				if(buttonBegin!=null){
					buttonBegin.HitBegin();
				}
			}
		}
	}
	
	void InputEnd(){
		bool b = Input.GetMouseButtonUp(0);
		if(b){
			Ray click = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(click,out hit)){
				if(buttonBegin!=null){
					if(buttonBegin.name == hit.collider.name){
						hit.collider.audio.volume = GameData.sfx;
						hit.collider.audio.Play();
						buttonBegin.HitEnd();
					}
					else{
						buttonBegin.Reset();
						buttonBegin = null;
					}
				}
			}
		}
	}
}
