/*
 * Starts the Heyzap SDK on an object kept across scene loads and offers static helpers for
 * interstitial and video ads.
 */
using UnityEngine;

public class Heyzap : MonoBehaviour {
	public Heyzap(){}	
	void Start () {
        DontDestroyOnLoad(gameObject);
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	}
	void Update () {
	
	}

    public static void ShowHayAb()
    {
		HZInterstitialAd.show ("default");
    }
    public static void CallVideoHayAb()
    {
		HZVideoAd.fetch ("default");
    }
    public static void ShowVideoHayAb()
    {
		// Does nothing if no video has been fetched yet.
		if(HZVideoAd.isAvailable("default"))
        HZVideoAd.show("default");
    }
}
