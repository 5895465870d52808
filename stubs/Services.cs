// Stand-ins for outside code that is not part of this project and not rebuilt here: the analytics
// service, the ad service and native ad, and the standard-assets AI character. They only write to
// the log what was asked of them; they grant nothing, and walking is left to the engine.
using UnityEngine;

/// <summary>Stand-in for the analytics service: logs the screen name.</summary>
public class GoogleAnalytics
{
    public static GoogleAnalytics instance = new GoogleAnalytics();

    public void LogScreen(string title) => Debug.Log("Analytics: screen " + title);
}

/// <summary>Stand-in for the ad service: logs what was asked for and grants nothing.</summary>
public static class AddsCalling
{
    public static void Show_Rewarded_Ads() => Debug.Log("Ads: rewarded ad asked for");

    public static void Show_Rating() => Debug.Log("Ads: rating page asked for");
}

/// <summary>Stand-in for the native ad: logs that it is closed.</summary>
public class NativeAdTest
{
    public static NativeAdTest instance = new NativeAdTest();

    public void OnDestroy() => Debug.Log("Ads: native ad closed");
}

namespace UnityStandardAssets.Characters.ThirdPerson
{
    /// <summary>
    /// Stand-in for the standard-assets AI character: holds the target it walks to. Walking is the
    /// engine's navigation; the start delivers the arrival as a trigger hit.
    /// </summary>
    public class AICharacterControl : MonoBehaviour
    {
        public Transform target;
    }
}
