/*
 * Ends a level when the player enters the trigger: it plays a sound, fades in the result screen,
 * records progress in PlayerPrefs and reports achievements. The stage number is the scene name
 * after its first character, so a scene "S12" gives stage 12. isExiting limits this to once, and
 * time, counted from the first Update, is the clear time sent.
 */
using UnityEngine;

public class ExitBox : MonoBehaviour
{
	public bool isExiting;
	public GameObject ResultScreen;
	
	public bool npcAlert;
	
	public float time;
	
	private CameraController cc;
	
	public Vector3 offset = new Vector3(0, -5, 0);
	
	void Start()
	{
		cc = Camera.main.GetComponent(typeof(CameraController)) as CameraController;
	}

	void Update()
	{
		time += Time.deltaTime;
	}

	void OnTriggerEnter(Collider other)
	{
		ExitTrigger(other);
	}

	void ExitTrigger(Collider other)
	{
		if (other.tag == "Player") {
			if(!isExiting)
			{
				isExiting = true;
				
				audio.volume = GameData.sfx;
				
				audio.Play();
				ResultScreen.SendMessage("FadeIn");
				
				// int.Parse throws if the rest of the scene name is not a whole number.
				int stage = int.Parse(Application.loadedLevelName.Substring(1));
				
				PlayerPrefs.SetInt("Stage_"+stage, 2);// Current Stage
				
				// Level Clear
				int clearLevel = PlayerPrefs.GetInt("ClearStage", 0);
				
				if (stage > clearLevel) {
					PlayerPrefs.SetInt("ClearStage", stage);
				}
				
				// A next stage already stored as cleared (2) is not lowered to unlocked (1).
				if (PlayerPrefs.GetInt("Stage_"+(stage+1), 0) != 2) {
					PlayerPrefs.SetInt("Stage_"+(stage+1), 1);// Unlock Next Stage
				}
				
				// Achievement
				APController achCon = Camera.main.GetComponent(typeof(APController)) as APController;
				
				if (npcAlert) {
					achCon.UpdateAchieve("Evil Dog");
					achCon.UpdateAchieve("Wicked Dog");
					achCon.UpdateAchieve("Bad Dog");
				}
				
				achCon.UpdateClearTime(stage, (int)time);
				
				if (stage == 10) {
					achCon.UpdateAchieve("Thief Dog");	
				}else if (stage == 30) {
					achCon.UpdateAchieve("King of Thief");	
				}else if (stage == 50) {
					achCon.UpdateAchieve("God of Thief");
				}
				
				// Unlock Achieve after 50th stage Complete
				if (PlayerPrefs.GetInt("Stage_"+50, 0) == 2) {
					achCon.CheckClearTime();
				}
			}
		}
	}
	
	void SetPos(GameObject go)
	{
		Camera.main.transform.rotation = Quaternion.Euler(90,0,0);
		go.transform.position = Camera.main.transform.position + offset;
		go.transform.parent = Camera.main.transform;
		Camera.main.transform.rotation = Quaternion.Euler(Camera.main.GetComponent<CameraController>().tempRotX, 0, 0);
	}
}
