/*
 * Runs the options screen: two slider handles for music and effects volume, a mute toggle and
 * scrolling credits. MenuController calls UpdateCall every frame while in Option and LerpCrowStart
 * otherwise. While the mouse is held, a raycast each frame onto "PlaneBGM" or "PlaneSFX" moves
 * that handle's target and writes the volume derived from its x to GameData. Releasing the mouse
 * applies the same once more, toggles mute or opens the credits. For maxTime after opening the
 * handles ease to crowStart, and after that they follow their targets.
 */
using UnityEngine;

public class OptionScreen : MonoBehaviour 
{	
	public Transform 	CrowBGM;
	public Transform 	CrowSFX;
	public GameObject 	MuteObject;
	
	public bool 		mute;
	public Vector3 		targetBGM;
	public Vector3 		targetSFX;
	/// <summary>
	/// Counts up in UpdateCall from 0, which MenuController sets when Option opens.
	/// </summary>
	public float 		time;
	public Transform 	crowStart;
	
	/// <summary>
	/// The credit panel's starting position, which ExitCredit restores so each showing scrolls from
	/// the same place.
	/// </summary>
	private Vector3 		savePosition;
	public bool 		showCredit;
	private float 		maxTime = 1;
	/// <summary>
	/// This is true from mouse down to mouse up; it drives the drag raycast and the faster credit
	/// scroll.
	/// </summary>
	private bool 		speedup;
	public Transform 	creditPlane;
	
	private void Start () 
	{
		targetBGM = GameObject.Find("PlaneBGM").transform.localPosition;
		targetSFX = GameObject.Find("PlaneSFX").transform.localPosition;
		
		// FindPos turns the saved volumes into handle x, so the handles open at the stored values.
		targetBGM.x = FindPos(GameData.bgm);
		targetSFX.x = FindPos(GameData.sfx);
		
		mute = GameData.mute == 1? true : false;
		
		Camera.main.audio.volume = Mathf.Clamp(GameData.bgm, 0, 1);
		Camera.main.audio.mute = mute;
		
		savePosition = creditPlane.position;
	}
	
	public void UpdateCall () 
	{
		if(mute)
		{
			MuteObject.renderer.enabled = true;
		}
		else
		{
			MuteObject.renderer.enabled = false;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			TouchBegan();
		}
		else if(Input.GetMouseButtonUp(0))
		{
			TouchEnd();
		}
		
		if(speedup)
		{
			TouchMove();
		}
		
		// maxTime is 1, so the handles go to crowStart for about a second before following their
		// targets.
		if(time > maxTime)
		{
			LerpCrow();
		}
		else
		{
			time += Time.deltaTime;
			LerpCrowStart();
		}
		
		if(showCredit)
		{
			// Credits rise 0.01 per second, or 0.04 while the mouse is held, and close by
			// themselves once past the y threshold.
			Vector3 movePos = new Vector3(0, 0.01f, 0);
			if(speedup)
			{
				movePos = new Vector3(0, 0.04f, 0);
			}
			creditPlane.position += movePos * Time.deltaTime;
			if(creditPlane.position.y > 0.2555029)
			{
				ExitCredit();
			}
		}
	}
	
	private float FindValue(float x)
	{
		// FindValue and FindPos are inverses between handle x and volume: x 0.05 gives 0 and x
		// -0.1 gives 1; x -0.025 gives -0.075 / -0.15 = 0.5.
		return (x - 0.05f) / -0.15f;
	}
	
	private float FindPos(float val)
	{
		return (val * -0.15f) + 0.05f;
	}
	
	private void TouchBegan()
	{
		speedup = true;
	}
	
	private void TouchMove()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;			
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.collider.name == "PlaneBGM")
			{
				// The target x is the hit point minus this object's local x. GameData.bgm is
				// stored unclamped, and only the camera audio volume is clamped to 0..1.
				targetBGM = new Vector3(hit.point.x - transform.localPosition.x, targetBGM.y, hit.point.z);
				GameData.bgm = FindValue(targetBGM.x);
				Camera.main.audio.volume = Mathf.Clamp(GameData.bgm, 0, 1);
			}
			else if(hit.collider.name == "PlaneSFX")
			{
				targetSFX = new Vector3(hit.point.x - transform.localPosition.x, targetSFX.y, hit.point.z);
				GameData.sfx = FindValue(targetSFX.x);
			}
		}
	}	
	
	private void TouchEnd()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;			
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.collider.name == "CheckMute")
			{
				if(mute)
				{
					mute = false;
					Camera.main.audio.mute = false;
				}
				else
				{
					mute = true;
					Camera.main.audio.mute = true;
				}
			}
			else if(hit.collider.name == "PlaneBGM")
			{
				targetBGM = new Vector3(hit.point.x - transform.localPosition.x, targetBGM.y, hit.point.z);
				GameData.bgm = FindValue(targetBGM.x);
				Camera.main.audio.volume = Mathf.Clamp(GameData.bgm, 0, 1);
			}
			else if(hit.collider.name == "PlaneSFX")
			{
				targetSFX = new Vector3(hit.point.x - transform.localPosition.x, targetSFX.y, hit.point.z);
				GameData.sfx = FindValue(targetSFX.x);
			}
			else if(hit.collider.name == "Credit")
			{				
				showCredit = true;
				iTweenEvent.GetEvent(Camera.main.gameObject, "SeeCredit").Play();
				hit.collider.audio.volume = GameData.sfx;
				hit.collider.audio.Play();
			}
		}
		// speedup is cleared only after the release raycast, and mute is copied into GameData as 1
		// or 0 on every release.
		speedup = false;
		if(mute)
		{
			GameData.mute = 1;
		}
		else
		{
			GameData.mute = 0;
		}
	}
	
	private void LerpCrow()
	{
		float speedBGM = 6;
		float speedSFX = 5.5f;
		// The lerp factor is rate times deltaTime, so at 60 fps the BGM handle covers 10% of the
		// remaining gap each frame (6 × 1/60).
		CrowBGM.localPosition = Vector3.Lerp(CrowBGM.localPosition, targetBGM, speedBGM * Time.deltaTime);
		CrowSFX.localPosition = Vector3.Lerp(CrowSFX.localPosition, targetSFX, speedSFX * Time.deltaTime);
	}
	
	public void LerpCrowStart()
	{
		float speedBGM = 6;
		float speedSFX = 5.5f;
		CrowBGM.localPosition = Vector3.Lerp(CrowBGM.localPosition, crowStart.localPosition, speedBGM * Time.deltaTime);
		CrowSFX.localPosition = Vector3.Lerp(CrowSFX.localPosition, crowStart.localPosition, speedSFX * Time.deltaTime);
	}
	
	public void ExitCredit()
	{
		showCredit = false;
		iTweenEvent.GetEvent(Camera.main.gameObject, "BackCredit").Play();
		// Putting the panel back makes the next showing start from the saved position.
		creditPlane.position = savePosition;
	}	
}
