using UnityEngine;

public class MainSystem : MonoBehaviour {
	
	public float timeInSecond;
	
	private CameraController cc;
	
	// Use this for initialization
	void Start () {
		cc = Camera.main.GetComponent(typeof(CameraController)) as CameraController;
		timeInSecond = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (cc.gameState == GameState.Playing) {
			// Counts only Playing time, unlike ExitBox's clear timer.
			timeInSecond += Time.deltaTime;
		}
	}
}
