/*
 * On the stage select screen, Start loads stage statuses and resets them if no Stage_1 preference
 * exists. For each locked or cleared stage it spawns a Lock or Clear marker at the offset from the
 * object named c001, c002 and so on, and parents the marker to that stage's page.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectStageController : MonoBehaviour {

	public GameObject Clear, Lock;
	public Vector3 offsetClear, offsetLock;
	public List<Transform> TargetPages;
	public Transform hidePage;
	public List<GameObject> ObjectPages;
	public int Page;
	public float speed = 0.1f;
	
	void Start () {
		GameData.LoadStages();
		if(PlayerPrefs.GetInt("Stage_1", -1) == -1) {
			GameData.ResetStages();
		}
		for (int i = 0; i < GameData.stages.Length; i++) {
			if(GameData.stages[i] == StatusStage.Lock) {
				GameObject tempLock = Instantiate(Lock) as GameObject;
				tempLock.transform.position = GameObject.Find("c" + string.Format("{0:000}", (i+1))).transform.position + offsetLock;
				// Pages hold 25 stages each: index 24 gives Page1, and index 25 gives Page2.
				var str = "Page" + (int)((i)/25 + 1);
				tempLock.transform.parent = GameObject.Find(str).transform;
			} else if(GameData.stages[i] == StatusStage.Clear) {
				GameObject tempClear = Instantiate(Clear) as GameObject;
				tempClear.transform.position = GameObject.Find("c" + string.Format("{0:000}", (i+1))).transform.position + offsetClear;
				var str = "Page" + (int)((i)/25 + 1);
				tempClear.transform.parent = GameObject.Find(str).transform;
			}
		}
	}
	
	
}
