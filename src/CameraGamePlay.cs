/*
 * Follows the player with a camera whose position and pitch blend by zoom. At zoom 0 the camera
 * sits at target plus offset, pitched minR, and at zoom 1 it sits at the zoomOut transform,
 * pitched maxR. ZoomIn tweens zoom down, and ZoomOut snaps it back to 1.
 */
using UnityEngine;

public class CameraGamePlay : MonoBehaviour {

	public Transform zoomOut;
	public float zoom;
	public Transform target;
	public Vector3 offset;

	public float cameraspeed = 0.05f;

	
	public float minR;
	public float maxR;

	Transform tran;
	
	void Start () {

		zoom = 1;
		tran = transform;
		GameObject go = GameObject.Find ("CameraPos0");
		if ((bool)go) {
						zoomOut = go.transform;
				} else {
			go =  GameObject.Find ("CameraPos1");
			zoomOut = go.transform;
				}
		target = GameObject.Find ("VeggieDog").transform;
	}
	
	void FixedUpdate(){
		Vector3 center = target.position + offset;
		// At zoom 0.5 the goal is halfway between the center and zoomOut, and the camera eases
		// toward it by cameraspeed each step.
		Vector3 cameraPos = center + ((zoomOut.position - center) * zoom);
		tran.position = Vector3.Lerp (tran.position, cameraPos, cameraspeed);

		Quaternion zoomRotation = Quaternion.Euler (minR+ ((maxR - minR) * zoom), 0, 0);
		tran.rotation = Quaternion.Lerp (tran.rotation,zoomRotation, cameraspeed);
	}

	public void ZoomIn(){
		cameraspeed = 0.1f;
		iTween.ValueTo( gameObject, iTween.Hash(
			"onupdate", "UpdateZoom",
			"time", 0.5f,
			"easetype", iTween.EaseType.easeInSine,
			"from",0.5,
			"to",0,
			"ignoretimescale", true
			));
	}

	public void ZoomOut(){
		zoom = 1;
		cameraspeed = 0.3f;
	}


	private void UpdateZoom(float ZoomValue){
		zoom = ZoomValue;
	}

}
