/*
 * Moves PassTag objects between paired portals. On entering a ready portal, the object plays
 * WarpIn and is pulled toward the portal's centre. After WaitTime it is placed at targetPortal and
 * plays WarpOut, and the target portal refuses entries for delay seconds, so the arriving object
 * is not sent straight back.
 */
using UnityEngine;
using System.Collections;

public class WarpPortal : MonoBehaviour {

	public Transform targetPortal;
	private WarpPortal targetWarpPortal;

	public Color color;
	public string PassTag;

	public bool warping;
	public bool portalReady = true;

	Transform tran;

	public float delay = 2;

	public float WaitTime = 1.3f;
	void Start () {
		tran = transform;
		targetWarpPortal = targetPortal.GetComponent<WarpPortal> ();
	}

	void OnTriggerEnter( Collider other ){
		if (portalReady && other.tag == PassTag) {
			other.animation.CrossFade("WarpIn",0.1f);

			StartCoroutine( Warp(other) );
			warping = true;
			targetWarpPortal.warping = true ;
		}
	}

	void OnTriggerStay( Collider other ){
		if (other.tag == PassTag && warping) {
			// Each stay closes 10% of the horizontal gap to the portal centre and keeps the
			// object's own height.
			other.transform.position = Vector3.Lerp(other.transform.position, getPos(other), 0.1f);
		}
	}

	Vector3 getPos(Collider other)
	{
		return new Vector3(tran.position.x,other.transform.position.y, tran.position.z);
	}

	IEnumerator Warp( Collider other)
	{
		yield return new WaitForSeconds (WaitTime);
		other.transform.position = targetPortal.position;
		targetWarpPortal.UsePortal ();
		other.animation.Play("WarpOut");
		warping = false;
		targetWarpPortal.CallWarpOut ();

	}

	public void CallWarpOut(){
		StartCoroutine (WarpOut ());
	}

	IEnumerator WarpOut()
	{
		yield return new WaitForSeconds (WaitTime);
		warping = false;
	}

	public void UsePortal(){
		StartCoroutine(DelayPortal());
	}

	IEnumerator DelayPortal(){
		portalReady = false;
		yield return new WaitForSeconds (delay);
		portalReady = true;
	}
}
