/*
 * After loading stage data, shows this renderer and the one on the object named "Talk" only when
 * GameData.CheckClear is true.
 */
using UnityEngine;

public class BalloonTalk : MonoBehaviour 
{
	private GameObject _talk;
	
	private void Start () 
	{	
		GameData.LoadStages();
		renderer.enabled = GameData.CheckClear;
		_talk = GameObject.Find("Talk");
		_talk.renderer.enabled = GameData.CheckClear;
	}
}
