/*
 * Slides a cross-promotion panel in and out with iTween and turns clicks on its parts into
 * actions. The object survives scene loads, and the static cur holds whichever instance ran Awake
 * last. The Space key toggles the panel. While the panel is shown, releasing the left mouse button
 * casts a ray from cameraInput. A hit on an ad object opens that ad's url, and a hit on CloseBtn
 * hides the panel.
 */
using UnityEngine;

public class CrossPromotionManager : MonoBehaviour {

    public GameObject adObject;
    public bool isShowCrossPromotion = false;
    public Camera cameraInput;
    public LunarDisPlayAds[] disPlayObj;
    public GameObject CloseBtn;
    public static CrossPromotionManager cur;
	
	
    void Awake()
    {        
        DontDestroyOnLoad(gameObject);
        cur = this;
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            if(isShowCrossPromotion)
            {
                Hide();
            }
            else
            {
                Show();
            }
        }

        if (isShowCrossPromotion && Input.GetMouseButtonUp(0))
        {
            Ray ray = cameraInput.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The ray reaches at most 100 units. Hits are matched by GameObject name, so any
            // collider sharing an ad's or the close button's name triggers the same action.
            if (Physics.Raycast(ray,out hit,100))
            {
                foreach (var item in disPlayObj)
                {
                    if (hit.collider.name == item.gameObject.name)
                    {
                        Application.OpenURL(item.url);
                        
                    }
                }
                if (hit.collider.name == CloseBtn.gameObject.name)
                {
                    Hide();

                }
            }
        }
	}

    public void Show()
    {
        // Show and Hide only differ in the target local y (0 or -10). The flag changes at once,
        // even though the move takes half a second.
        iTween.MoveTo(adObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true));         

        isShowCrossPromotion = true;
    }

    public void Hide()
    {
        iTween.MoveTo(adObject, iTween.Hash("y", -10, "time", 0.5, "islocal", true));       

        isShowCrossPromotion = false;
    }
}
