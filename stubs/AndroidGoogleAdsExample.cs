// Stands in for the ad plugin's example class: no ad service is reached, the request is only printed.
using System;
using System.Collections;
using UnityEngine;

public class AndroidGoogleAdsExample : MonoBehaviour
{
    public IEnumerator LoadInertials()
    {
        Console.WriteLine("[ads] an interstitial ad is asked for");
        yield break;
    }
}
