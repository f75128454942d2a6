/*
 * Drives a health bar: hp is clamped to 0..1, displayHP eases toward it each frame, and the bar's
 * width and green and blue tint follow displayHP. When displayHP falls below 0.001, the game-over
 * object is spawned once and attached to the camera, and a Stomach Ache step is recorded.
 */
using UnityEngine;


public class HPBar : MonoBehaviour {
	
	public Vector3 offset = new Vector3(0,-5,0);
	
	public float hp = 1;
	public float speed = 0.1f;
	public GameObject GameOver;
	public bool isGameOver = false;
	public Color max;
	public Color min;
	[HideInInspector]
	public float displayHP = 1;
	private float initBarSize;
	
	
	
	
	// Use this for initialization
	void Start () {
		initBarSize = guiTexture.pixelInset.width;
	}
	
	// Update is called once per frame
	void Update () {
		hp = Mathf.Clamp(hp,0,1);
		// With speed 0.1, displayHP covers a tenth of the remaining gap each frame, e.g. going
		// from 1 toward 0 it reads 0.9, then 0.81.
		displayHP = Mathf.Lerp(displayHP,hp,speed);
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x,guiTexture.pixelInset.y,displayHP*initBarSize,guiTexture.pixelInset.height);
		guiTexture.color = new Color(guiTexture.color.r,min.g+(max.g-min.g)*displayHP,min.b+(max.b-min.b)*displayHP,1);
		if(displayHP<0.001f && !isGameOver){
			isGameOver = true;
			GameObject go = Instantiate(GameOver) as GameObject;
			SetPos(go);
			APController ap = Camera.main.GetComponent<APController>();
			ap.UpdateAchieve("Stomach Ache");
		}
	}
	
	
	void SetHP(float val){
		hp = val;
	}
	void SetPos(GameObject go){
		// The camera is turned straight down so the object is placed at offset from it, then
		// turned back to CameraController's tempRotX.
		Camera.main.transform.rotation = Quaternion.Euler(90,0,0);
		go.transform.position = Camera.main.transform.position + offset;
		go.transform.parent = Camera.main.transform;
		Camera.main.transform.rotation = Quaternion.Euler(Camera.main.GetComponent<CameraController>().tempRotX,0,0);
	}
}
