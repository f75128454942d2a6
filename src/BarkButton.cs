/*
 * Handles the bark button: a press that begins and ends on the texture, while the player's Bark
 * animation is not playing and Count is positive, plays the sound, triggers the bark, tells each
 * stored enemy and spends one bark.
 */
using UnityEngine;


public class BarkButton : MonoBehaviour {
	
	public int Count = 3;
	public bool clickThis;
	public float speed = 0.1f;
	
	private GameObject player;
	private GameObject[] enemys;
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		// Enemies are gathered once here, so objects tagged Enemy that appear later are not told
		// about barks.
		enemys = GameObject.FindGameObjectsWithTag("Enemy");
		
	}
	
	public void InputBegin(Vector3 touch){
		if(guiTexture.HitTest(touch))
			clickThis = true;
	}
	
	public void InputEnd(Vector3 touch){
		if(clickThis){
			if(guiTexture.HitTest(touch)){
				if(!player.animation.IsPlaying("Bark")){
					if(Count>0){
						audio.volume = GameData.sfx;
						audio.Play();
						player.GetComponent<AnimationController>().SetBark();
						BarkToEnemy();
						
						Count--;
						APController ap = Camera.main.GetComponent<APController>();
						ap.UpdateAchieve("Super Bark");
					}
				}
			}
		}
	}
	
	void BarkToEnemy(){
		for(int i=0;i<enemys.Length;i++){
			enemys[i].GetComponent<AIAnimationControl>().HearBark();
		}
	}
	
	public void AddBark(int count){
		Count += count;
	}
	
	public void SetPlay(){
		guiTexture.enabled = true;
	}
	
	public void SetPause(){
		guiTexture.enabled = false;
	}
	
	public void SetGameOver(){
		guiTexture.enabled = false;
	}
}
