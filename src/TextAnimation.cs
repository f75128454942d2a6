/*
 * Reveals Text in a GUIText one character every timePerChar seconds; SetText replaces the target
 * and restarts from empty.
 */
using UnityEngine;

public class TextAnimation : MonoBehaviour {
	private string _text = string.Empty;
	
	private float count;
	public float timePerChar = 0.5f;
	public string Text;
	
	// Use this for initialization
	void Start () {
		guiText.text = _text;
	}
	
	// Update is called once per frame
	void Update () {
		count += Time.deltaTime;
		if(count > timePerChar)
		{
			// Subtracting keeps leftover time, but only one character is added per frame even if
			// several intervals have passed.
			count -= timePerChar;
			Action();
		}
	}
	
	void Action()
	{
		if(_text.Length < Text.Length)
			_text += Text.Substring(_text.Length,1);
		guiText.text = _text;
	}
	
	public void SetText(string text){
		Text = text;
		_text = string.Empty;		
	}
}
