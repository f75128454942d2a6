// Stand-in for the cross-promotion ad service: GameAds, the list of ad links (given by the scene) shown on the game's LunarDisPlayAds displays.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GameAds : MonoBehaviour
{
	public List<string> urls = new List<string>();
	public bool loaded;

	void Start()
	{
		loaded = urls.Count > 0;
	}

	// Gives the display (a LunarDisPlayAds, which this library can't name) the link of ad index in its public url field.
	public void SetDataLunarDisplay(int index, MonoBehaviour display)
	{
		if (index < 0 || index >= urls.Count) {
			Engine.Print("ads: cross-promotion has no ad " + index + " for " + display.name);
			return;
		}
		FieldInfo url = display.GetType().GetField("url");
		if (url != null) {
			url.SetValue(display, urls[index]);
		}
		Engine.Print("ads: cross-promotion ad " + index + " on " + display.name + ": " + urls[index]);
	}
}
