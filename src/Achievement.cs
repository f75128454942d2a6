/*
 * Fills one achievement item from the integer stored under its Name, where any non-zero value
 * counts as unlocked. Load must run after Name, Detail and rank are set; a locked item shows the
 * lock and hides its name as one "?" per non-space character.
 */
using UnityEngine;
using System.Collections.Generic;

public enum Rank
{
	Bronze,
	Silver,
	Gold,
}

public class Achievement : MonoBehaviour {
	
	public bool got;
	public Rank rank; 
	public string Name;
	public string Detail;
	
	public TextMesh textName;
	public TextMesh textDetail;
	public GameObject Lock;
	public List<GameObject> prize;
	
	public void Load()
	{		
		if(GameData.GetInt(Name, 0) == 0)
		{
			got = false;
		}
		else
		{
			got = true;
		}
		
		textName.text = Name;
		textDetail.text = Detail;
		
		if(got)
		{
			Lock.renderer.enabled = false;
		}
		else
		{
			Lock.renderer.enabled = true;
			
			textName.text = string.Empty;
			for(int i = 0;i < Name.Length;i++)
			{
				if(Name.Substring(i, 1) != " ")
				{
					textName.text += "?";
				}
				else
				{
					textName.text += " ";						
				}
			}
		}
		
		// prize holds one object per Rank in enum order; every entry except the one at the rank
		// index is hidden, and that one is hidden too while locked.
		for(int i = 0;i < prize.Count;i++)
		{
			if((int)rank == i)
			{
				if(!got)
				{
					prize[i].renderer.enabled = false;
				}
			}
			else
			{
				prize[i].renderer.enabled = false;				
			}
		}
	}
}
