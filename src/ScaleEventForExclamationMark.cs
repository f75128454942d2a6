/*
 * Makes an exclamation mark face the main camera each physics step, turned -90° about its own x
 * axis. ScaleAction resets the scale, starts an elastic iTween scale on y and z, then ignores
 * further calls until InitScale clears the flag. DetectSample calls ScaleAction every step while
 * detected, so the pop plays once per detection.
 */
using UnityEngine;
using System.Collections;

public class ScaleEventForExclamationMark : MonoBehaviour {
	
	public bool isScaleActionStop;
    public float targetScaleY;
    public float targetScaleZ;
    public float time = 1f;
    public float scaleSpeed = 3f;
	
	void Awake () {
		iTween.Init(gameObject);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		transform.LookAt(Camera.main.transform);
		transform.Rotate(Vector3.right, -90, Space.Self);
	}
	
	public void ScaleAction()
    {
        if(isScaleActionStop)
		{
			return;
		}
		
		// initScale is needed for escape nan
		InitScale();
		
		iTween.Stop(gameObject);
       	Hashtable iTweenProperty = new Hashtable();
        iTweenProperty.Add("y", targetScaleY);
        iTweenProperty.Add("z", targetScaleZ);
        iTweenProperty.Add("time", time);
        iTweenProperty.Add("speed", scaleSpeed);
        iTweenProperty.Add("easetype", "easeoutelastic");
        iTween.ScaleTo(gameObject, iTweenProperty);
		
		isScaleActionStop = true;
    }
	
	public void InitScale()
	{
		isScaleActionStop = false;
		// Zero y and z make the mark flat and invisible. x stays at 10 because the tween only
		// animates y and z.
		transform.localScale = new Vector3(10, 0, 0);
	}
}
