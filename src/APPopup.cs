/*
 * Shows one achievement popup: Play starts the entrance animation, StartText types the text one
 * character per frame until about 2.5 seconds pass and the exit animation starts, and EndText
 * erases it one character per frame and destroys the object two seconds later.
 */
using UnityEngine;



public class APPopup : MonoBehaviour {
	public bool isPlayThis = false;
	
	public TextMesh detail;
	public string text;
	private string dt = string.Empty;
	
	private bool started = false;
	private bool end = false;
	private float delayEnd = 2.5f;
	
	// Update is called once per frame
	void Update () {
		if(started&&!end){
			if(dt.Length < text.Length)
				{
					dt += text.Substring(dt.Length,1);
					detail.text = dt;
				}
			delayEnd -= Time.deltaTime;
			if(delayEnd < 0)
				animation.Play("APPopupOut");
		}
		if(end){
			if(dt.Length > 0)
			{
				dt = dt.Remove(dt.Length-1);
				detail.text = dt;
			}
		}			
	}
	
	public void Play(){
		animation.Play("APPopupIn");
		isPlayThis = true;
	}
	
	public void StartText(){
		started = true;
		end = false;
	}
	
	public void EndText(){
		end = true;
		Destroy(gameObject,2f);
	}
}
