// Stand-in for the ad SDK's script (ad_script), not the SDK: it asks for an interstitial, and none is shown.
using UnityEngine;

public class ad_script {
    private static ad_script instance;
    public static ad_script GetInstance()
    {
        if (instance == null)
        {
            instance = new ad_script();
        }
        return instance;
    }
    public void RequestInter()
    {
        Debug.Log("ad_script: interstitial requested, none shown");
    }
}
