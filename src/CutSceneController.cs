/*
 * Plays the cut-scene objects in order at half time scale, destroying each finished one. After the
 * last one it loads the main menu and restores normal time.
 */
using UnityEngine;
using System.Collections.Generic;

public class CutSceneController : MonoBehaviour
{
	public Transform Out;
	public List<GameObject> scenes;//GameObject Intro1,Intro2,Intro3,Into4...
	public int scene;
	public float delay = 1f;
	
	private void Start ()
	{
		scenes[scene].animation.Play();
		
		Time.timeScale = 0.5f;
	}
	
	private void Update ()
	{
		if (!scenes[scene].animation.isPlaying) {
			if (scene < scenes.Count-1) {
				Destroy(scenes[scene], 0.2f);
				scene++;
				scenes[scene].animation.Play();
			}
			
			// deltaTime is scaled by the 0.5 time scale, so a delay of 1 lasts about 2 real
			// seconds.
			delay -= Time.deltaTime;
			
			if (delay <= 0) {
				Application.LoadLevelAsync("MainMenu");
				Time.timeScale = 1;
				enabled = false;
			}
		}
	}
}
