/*
 * Builds a horizontal strip of achievement items from the parallel names, details and ranks lists,
 * slides the strip so the item at index current sits where item 0 started, and lets the player
 * step through it by clicking colliders named "Left" and "Right". Start must run first: it records
 * the strip's rest position, loads each achievement, spawns the items and caches both arrows and
 * their scale before arrow visibility is first set. Update then eases the strip toward its target
 * every frame, and because current is public, another script writing it moves the strip too.
 */
using UnityEngine;
using System.Collections.Generic;

public class APItemGen : MonoBehaviour {
	
	public Vector3 offsetPos = new Vector3(-0.3f, 0, 0);

	public GameObject prefabAPItem;
	
	/// <summary>
	/// GenItem reads names, details and ranks by the same index, so details and ranks need at least
	/// as many entries as names.
	/// </summary>
	public List<string> names;
	public List<string> details;
	public List<Rank> ranks;
	/// <summary>
	/// The click handling keeps this between 0 and names.Count - 1.
	/// </summary>
	public int current;

	private Vector3 init;

	public bool reset;

	void Start () 
	{
		init = transform.position;
		LoadAchievement();
		GenItem();
		_left = GameObject.Find("Left");
		_right = GameObject.Find("Right");
		tempScale = _left.transform.localScale;
		// The shake is a quarter of the arrow's scale length; for a scale of (1,1,1) the magnitude
		// is about 1.732, giving about 0.433.
		amountScale = tempScale.magnitude * 0.25f;
		VisibleLR(current);
	}

	void Update () 
	{
		MoveTo();
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.name == "Left")
				{
					// At the first item the click plays no sound and does not move, but VisibleLR
					// still runs and keeps the arrow hidden.
					if(current > 0)
					{
						current--;
						hit.collider.audio.PlayOneShot(hit.collider.audio.clip, GameData.sfx);
						ShakeScale(hit.collider.gameObject, amountScale);
					}
					VisibleLR(current);
				}
				else if(hit.collider.name == "Right")
				{
					if(current < names.Count - 1)
					{
						current++;	
						hit.collider.audio.PlayOneShot(hit.collider.audio.clip, GameData.sfx);
						ShakeScale(hit.collider.gameObject, amountScale);
					}	
					VisibleLR(current);
				}
			}
		}
		
		//Debug
		if(reset)
		{
			reset = false;
			ResetAchievement();
		}
	}
	
	private void LoadAchievement()
	{
		// List is a reference type, so GameData.apNames and names are the same list object.
		GameData.apNames = names;
		for(int i = 0; i < names.Count; i++)
		{
			GameData.LoadInt(names[i], 0);
		}
	}
	
	private void ResetAchievement()
	{
		for(int i = 0; i < names.Count; i++)
		{
			GameData.SaveInt(names[i], 0);
		}
		
		for(int i = 0; i < names.Count; i++)
		{
			// Each name also has a companion counter stored under the name plus "Count", which is
			// cleared here.
			GameData.SaveInt(names[i] + "Count", 0);
		}
		
		GameData.SaveInt("NPCAlertCount", 0);
	}
	
	private void GenItem()
	{
		// Item i is placed at this start plus offsetPos times i, so with the default offset (-0.3,
		// 0, 0) item 2 sits 0.6 to the left of item 0.
		Vector3 Pos = new Vector3(1.995563f, 0.1661924f, -0.08948907f);
		for(int i = 0; i < names.Count; i++)
		{
			GameObject ap = Instantiate(prefabAPItem) as GameObject;
			ap.transform.position = Pos + offsetPos * i;
			ap.name = "APItem_" + i;
			ap.GetComponent<Achievement>().Name = names[i];
			ap.GetComponent<Achievement>().Detail = details[i];
			ap.GetComponent<Achievement>().rank = ranks[i];
			ap.GetComponent<Achievement>().Load();
			ap.transform.parent = transform;
		}
	}
	
	private void MoveTo()
	{
		// Each frame the strip covers 10% of the remaining gap to init - offsetPos * current; with
		// the default offset and current 2 the target is 0.6 right of init, which cancels item 2's
		// offset.
		transform.position = Vector3.Lerp(transform.position, init - offsetPos * current, 0.1f);
	}
	
	private GameObject _left;
	private GameObject _right;
	
	private Vector3 tempScale;
	private float amountScale;
	
	private void VisibleLR(int index)
	{
		// Only one arrow is touched at either end, so with a single name only Left is hidden,
		// because the index 0 branch is checked first.
		if(index == 0)
		{
			iTween.ScaleTo(_left, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		}
		else if(index == names.Count - 1)
		{
			iTween.ScaleTo(_right, iTween.Hash("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		}
		else
		{
			// An arrow is tweened back to full size only when its scale differs from the cached
			// one.
			if(_left.transform.localScale != tempScale)
			{
				iTween.ScaleTo(_left, iTween.Hash("scale", tempScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			}
			if(_right.transform.localScale != tempScale)
			{
				iTween.ScaleTo(_right, iTween.Hash("scale", tempScale, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
			}
		}
	}
	
	
	private void ShakeScale(GameObject go, float amount)
	{
		iTween.ShakeScale(go, new Vector3(amount,amount,amount), 0.3f);
	}
}
