using UnityEngine;

public class AppsFlyersStart : MonoBehaviour {

    // Use this for initialization
    void Start () {
        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
        
        // Enable to get Android debug logs
        AppsFlyer.setIsDebug(false);
        
        #if UNITY_IOS
    AppsFlyer.setAppID ("APP_ID_HERE");
    #elif UNITY_ANDROID
        AppsFlyer.setAppID("YOUR_ANDROID_APP_ID");
        
        AppsFlyer.loadConversionData("AppsFlyersStart", "didReceiveConversionData", "didReceiveConversionDataWithError");
        
        AppsFlyer.createValidateInAppListener("AppsFlyerTrackerCallbacks", "onInAppBillingSuccess", "onInAppBillingFailure");
        
        #endif
        DontDestroyOnLoad(gameObject);
    }
    
    public void didReceiveConversionData(string conversionData) {
        print("AppsFlyerTrackerCallbacks:: got conversion data = " + conversionData);
    }
    
    public void didReceiveConversionDataWithError(string error) {
        print("AppsFlyerTrackerCallbacks:: got conversion data error = " + error);
    }
}
