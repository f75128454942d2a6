// Stand-in for the Google Analytics plugin: Analytics, which prints the account and app it starts tracking for.
using UnityEngine;

public class Analytics : MonoBehaviour
{
	public string trackingID = "";
	public string appName = "";

	void Start()
	{
		Engine.Print("ads: analytics start " + trackingID + " " + appName);
	}
}
