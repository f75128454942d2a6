/*
 * Sets the tracking ID and app name on the assigned Analytics component during Awake.
 */
using UnityEngine;

public class LunarAnalys : MonoBehaviour {

    public Analytics analytic;
    void Awake()
    {
        analytic.trackingID="UA-XXXXXXXX-X";
        analytic.appName="VeggieDog Android";
    }

    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
