/*
 * Manages ads: a top smart banner through AdMobAndroid, and full-screen ads through the Heyzap
 * helpers. ShowFullScreen picks a video or an interstitial and starts a one-second timer. Update
 * counts that timer down and then fetches the next video. Video plays are spaced by a 600-second
 * cooldown.
 */
using UnityEngine;
using System.Collections;

public enum TYPEADSFull
{
    Interstitial,
    Video,
}

public class LunarAdmob : Prime31.MonoBehaviourGUI
{
    private static int couldads = 1;
    private string PublisherID = "YOUR_ADMOB_PUBLISHER_ID";
    private string unitIDBanner = "YOUR_ADMOB_BANNER_UNIT_ID";
    /// <summary>
    /// Tracks whether the banner is shown, so ShowBanner and HideBanner ignore repeated calls.
    /// </summary>
    bool isShow;
    bool CheckInters;
    public static LunarAdmob cur;
    float ShowVideoCount;
    bool isLoadFinished;
    float count=0;
    void Awake()
    {
        cur=this;
        DontDestroyOnLoad(this.gameObject);
    }
    void Start()
    {
        AdMobAndroid.createBanner(unitIDBanner, AdMobAndroidAd.smartBanner, AdMobAdPlacement.TopCenter);
        Heyzap.CallVideoHayAb();
        CheckInters=true;
    }
    void Update()
    {
        // When CheckInters is false, a refetch is pending; it runs once count reaches zero and
        // then switches off.
        if(CheckInters == false)
        {
            count -= Time.deltaTime;
            if(count <= 0)
            {
                Heyzap.CallVideoHayAb();
                CheckInters=true;
            }
        }
        if(ShowVideoCount > 0)
        {
            ShowVideoCount -= Time.deltaTime;
        }
    }
    public void ShowBanner()
    {
        if(isShow)
        {
            return;
        }
        isShow=true;
        AdMobAndroid.refreshAd();
        AdMobAndroid.hideBanner(false);
    }
    public void HideBanner()
    {
        if(!isShow)
        {
            return;
        }
        isShow=false;
        AdMobAndroid.hideBanner(true);
    }
    void LoadFinished()
    {
        AdMobAndroid.displayInterstital();
    }
    public void ShowFullScreen(TYPEADSFull typeADS)
    {
        // Show Intertitial
        if(typeADS == TYPEADSFull.Interstitial)
        {
            Heyzap.ShowHayAb();
            Debug.Log("Show Interstitial");
        }
        else if(typeADS == TYPEADSFull.Video)
        {
            // After a video, ShowVideoCount is 600, so requests during the next 600 seconds show
            // an interstitial instead.
            if(ShowVideoCount <=0)
            {
                Heyzap.ShowVideoHayAb();
                ShowVideoCount = 600;
                Debug.Log("Show Video");
            }
            else
            {
                Heyzap.ShowHayAb();
                Debug.Log("Show Interstitial");
            }
        }
        
        // Schedules a new video fetch one second later through Update, for both ad types.
        CheckInters = false;
        count=1;
    }
    IEnumerator LoadADS()
    {
        yield return new WaitForSeconds(3);
        CheckInters=false;
    }
}
