/*
 * Queues achievement popups and records achievement progress in GameData. AddAP creates a popup,
 * attaches it to the object named "Camera" and appends it to APs. Update plays only the front
 * popup, so popups show one at a time in order. UpdateAchieve sends each known name either to a
 * one-shot unlock or to a counter with a goal; unknown names do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class APController : MonoBehaviour {
	public Vector3 offset = new Vector3(0,-5,0);
	
	public GameObject prefabAPPopup;
	public List<GameObject> APs;
	
	static Dictionary<string, int> cu;
	
	// Use this for initialization
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Destroyed Unity objects compare equal to null, so a popup that has destroyed itself is
		// removed here and the next one plays on a later frame.
		if(APs.Count>0){
			if(APs[0] == null)
				APs.RemoveAt(0);
			else{
				APPopup ap = APs[0].GetComponent<APPopup>();
				if(!ap.isPlayThis)
					ap.Play();
			}
		}
	}
	
	public void AddAP(string text){
		GameObject a = Instantiate(prefabAPPopup) as GameObject;
		a.GetComponent<APPopup>().text = text;
		SetPos(a);
		APs.Add(a);
	}
	
	void SetPos(GameObject go){
		GameObject Cam = GameObject.Find("Camera");
		go.transform.parent = Cam.transform;
		go.transform.localPosition = new Vector3(6.86f,6.383455f,8.195827f);
	}
	
	public void UpdateAchieve(string name){
		UpdateAchieve(name,null);
	}
	
	public void UpdateAchieve(string name, object o){
		switch(name){
			case "The First Taste":
			SetNormalAchievement(name);
			break;
			case "Thief Dog":
			SetNormalAchievement(name);
			break;
			case "King of Thief":
			SetNormalAchievement(name);
			break;
			case "God of Thief":
			SetNormalAchievement(name);
			break;
			case "Naughty Dog":
			SetCollectionAchievement(name,100);
			break;
			case "Evil Dog":
			SetCollectionAchievement(name,50);
			break;
			case "Wicked Dog":
			SetCollectionAchievement(name,40);
			break;
			case "Bad Dog":
			SetCollectionAchievement(name,30);
			break;
			case "Super Bark":
			SetCollectionAchievement(name,15);
			break;
			case "Diggy Dog":
			SetCollectionAchievement(name,15);
			break;
			case "Lightning Paw":
			SetCollectionAchievement(name,15);
			break;
			case "Vegetarianism":
			SetCollectionAchievement(name,100);
			break;
			case "Noob!":
			SetCollectionAchievement(name,3);
			break;
			case "Stomach Ache":
			SetCollectionAchievement(name,3);
			break;
		}
	}
	
	public void SetNormalAchievement(string name){
		// A stored nonzero value marks the achievement as unlocked, so repeat calls neither save
		// again nor show a second popup.
		if(GameData.GetInt(name,0)==0){
			GameData.SaveInt(name,1);
			AddAP(name);
		}
	}
	
	public void SetCollectionAchievement(string name, int goal){
		int count = GameData.GetInt(name + "Count",0) + 1;
		GameData.SaveInt(name + "Count",count);
		// Equality means only the call that reaches the goal unlocks: with goal 3 the third call
		// unlocks, and later calls keep counting but show nothing.
		if(count==goal){
			SetNormalAchievement(name);
		}
	}
	
	public void UpdateClearTime(int stage,int time){
		int t = GameData.GetInt("StageClearTime" + stage,0);
		// Zero stands for no recorded time, so the first time is stored as is; after that only a
		// smaller time replaces it.
		if(t==0)
			t = time;
		else{
			if(t > time)
				t = time;
		}
		GameData.SaveInt("StageClearTime" + stage,t);
	}
	
	public void CheckClearTime(){
		int totalTime = 0;
		for(int i=1;i<=50;i++){
			// The fallback i*100000 is at least 100000, which alone exceeds every threshold below,
			// so any stage that falls back to it rules out all three achievements.
			totalTime += GameData.LoadInt("StageClearTime"+i,i*100000);
		}
			
		if(totalTime < 3600){
			SetNormalAchievement("Call me a snail");
		}
		
		if(totalTime < 1800){
			SetNormalAchievement("Good Job!");
		}
		
		if(totalTime < 1200){
			SetNormalAchievement("Legendary Speed");
		}
	}
}
