/*
 * Each physics step, asks the child FieldOfView whether player is visible, then shows the red
 * texture, the exclamation pop and "Detected !", or resets to green, an unscaled mark and "Not
 * detected.".
 */
using UnityEngine;

public class DetectSample : MonoBehaviour {
	
	private FieldOfView fieldOfView;
	
	private ScaleEventForExclamationMark scaleEventForExclamationMark;
	
	public GameObject player;
	
	public GameObject text;
	
	public Texture greenTexture;
	
	public Texture redTexture;

	TextMesh textMesh;
	
	// Use this for initialization
	void Start () {
		fieldOfView = GetComponentInChildren<FieldOfView>();
		scaleEventForExclamationMark = GetComponentInChildren<ScaleEventForExclamationMark>();
		iTween.Init(gameObject);
		
		textMesh = text.GetComponent<TextMesh>();
	}
	
	void FixedUpdate()
	{
		// -200 /100 and 200/100 are integer divisions, giving -2 and 2. These become the allowed
		// height band in the viewer's local space.
		if(fieldOfView.IsPositionInFieldOfView(player.transform.position, -200 /100, 200/100))
		{
			fieldOfView.SetTexture(redTexture);
			scaleEventForExclamationMark.ScaleAction();
			
			textMesh.text = "Detected !";
		}
		else
		{
			fieldOfView.SetTexture(greenTexture);
			scaleEventForExclamationMark.InitScale();
			
			textMesh.text = "Not detected.";
		}
	}
}
