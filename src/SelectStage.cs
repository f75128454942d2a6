/*
 * Runs the stage select screen: each mouse release first checks the back button, and otherwise
 * raycasts into the scene. Colliders named Left and Right move currentPage within
 * 0..pagesPos.Count-1, update the page label and play the ToPage tween for the one-based page. Any
 * other collider is read as a stage. Escape loads the main menu asynchronously behind a loading
 * object.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectStage : MonoBehaviour {
	
	public List<Transform> pagesPos;
	public int currentPage = 0;
	public GameObject Loading;
	
	private TextAnimation pageDisplay;
	private GUITexture backButton;
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		
		pageDisplay = GameObject.Find("Page").GetComponent<TextAnimation>();
		backButton = GameObject.Find("BackButton").guiTexture;
		if(LunarAdmob.cur!=null)
		{
			LunarAdmob.cur.HideBanner();
		}
	}
	
	// Update is called once per frame
	void Update () {
		InputHandle();
		EscapeButton();
	}
	
	void InputHandle(){		
		bool b = Input.GetMouseButtonUp(0);
		if(b){
			Ray click = Camera.main.ScreenPointToRay(Input.mousePosition);

			if(backButton.HitTest(Input.mousePosition)){
				Instantiate(Loading);
				Application.LoadLevel("MainMenu");
				backButton.audio.volume = GameData.sfx;
				backButton.audio.Play();
			}
			else{
				
				RaycastHit hit;
				if(Physics.Raycast(click,out hit)){
					if(hit.collider.name=="Left"){
						if(currentPage>0){
							currentPage--;
							pageDisplay.SetText("Page " + (currentPage+1) + "/" + pagesPos.Count );
							iTweenEvent.GetEvent(this.gameObject,"ToPage"+(currentPage+1)).Play();
							hit.collider.audio.volume = GameData.sfx;
							hit.collider.audio.Play();
						}
					}
					else if(hit.collider.name=="Right"){
						if(currentPage<pagesPos.Count-1){
							currentPage++;
							pageDisplay.SetText("Page " + (currentPage+1) + "/" + pagesPos.Count );
							iTweenEvent.GetEvent(this.gameObject,"ToPage"+(currentPage+1)).Play();
							hit.collider.audio.volume = GameData.sfx;
							hit.collider.audio.Play();
						}
					}
					else{

						// The collider name after its first character is parsed as a one-based
						// stage number, e.g. "c001" gives index 0, and a zero entry in
						// GameData.stages blocks loading; c001 loads the CutScene scene instead of
						// a scene of its own name.
						if(GameData.stages[int.Parse(hit.collider.name.Substring(1)) - 1] !=0)
						{

							Instantiate(Loading);
							if(hit.collider.name=="c001")
							{
								Application.LoadLevel("CutScene");
							}
							else
							{
								Application.LoadLevel(hit.collider.name);
							}
						}
					}
				}
					
			}			
		}		
	}
	
	void EscapeButton()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Instantiate(Loading);
			Application.LoadLevelAsync("MainMenu");
		}
	}
}
