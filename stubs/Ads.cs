// Stand-ins for the ad services: not rebuilt. No ad network is reached here, so no ad is ever ready;
// only a test's own call to Advertisement.SetTestAd makes one ready and chooses how it ends.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static ShowResult? testAd;

        /// <summary>Tests only: the next ad is ready and ends with result; null: none is ready.</summary>
        public static void SetTestAd(ShowResult? result) => testAd = result;

        public static void Initialize(string gameId) => Debug.Log("Advertisement.Initialize: " + gameId);
        public static bool IsReady(string placementId) => testAd.HasValue;

        public static void Show(string placementId, ShowOptions options)
        {
            var result = testAd.Value;
            testAd = null;
            options.resultCallback(result);
        }
    }
}

/// <summary>Stand-in for the ad manager that the level selection finds: it only logs the request.</summary>
public class Kaizen : MonoBehaviour
{
    public void ShowAds() => Debug.Log("Kaizen: an ad was asked for");
}
