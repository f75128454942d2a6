/*
 * Animates a record badge: parts[1] pulses in scale around its starting size and parts[0] spins
 * about Y, while SetAlpha sets the alpha of every part's material.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewRecordScript : MonoBehaviour {
	
	public List<Transform> parts;
	private Vector3 tempScale;
	public float speedScale = 3;
	public float sizeScale = 0.2f;
	public float speedRotation = 10;
	private float curRotation;
	// Use this for initialization
	void Start () {
		tempScale = parts[1].localScale;
	}
	
	// Update is called once per frame
	void Update () {
		// With sizeScale 0.2 and speedScale 3, each axis swings ±0.2 over a period of about 2.09
		// s.
		float tempScale = Mathf.Sin(Time.time * speedScale) * sizeScale;
		parts[1].localScale = this.tempScale + new Vector3(tempScale, tempScale, tempScale);
		curRotation = Time.deltaTime * speedRotation;
		parts[0].Rotate(0, curRotation, 0);
	}
	public void SetAlpha (float Alpha) {
		for (int i = 0; i < parts.Count; i++) {
			Color tempCol = parts[i].renderer.material.color;
			tempCol.a = Alpha;
			parts[i].renderer.material.color = tempCol;
		}
	}
}
