/*
 * Waits until the referenced GameAds reports loaded, then after 0.1 seconds hands itself and
 * adIndex to ads.SetDataLunarDisplay once. Start sets url, which CrossPromotionManager opens when
 * this object is clicked.
 */
using UnityEngine;

public class LunarDisPlayAds : MonoBehaviour {



    public GameAds ads;
    public enum AdStyle
    {
        name,
        random,   
        index,
        callback,
    };
    public AdStyle style = AdStyle.random;
   //--------------------	
	public int adIndex;
    public string adName;
	//--------------------	
	public bool showForTime;
	private float timeToShow = .1f;
    private int randomAd = -1;
    private float currentTime = 0;
    public GUISkin skin;
    public string url;
    public bool isFinishedSetUp;
	// Use this for initialization
	void Start () {
        url = "https://www.facebook.com/ExampleStudioGames";
    }
	
	// Update is called once per frame
	void Update () {

        // currentTime only advances during frames where loaded is true, so the delay counts from
        // loading. The log line repeats every such frame until setup is finished.
        if (!isFinishedSetUp && ads.loaded)
        {
            Debug.Log("Update Load");
            currentTime += Time.deltaTime;
            if(currentTime >= timeToShow)
            {
                ads.SetDataLunarDisplay(adIndex, this);
                isFinishedSetUp = true;
            }
            
        }
	}

	
}
