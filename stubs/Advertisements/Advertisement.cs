// Stand-in for Unity Ads (UnityEngine.Advertisements, the legacy API before 4.0): no network and no video. An ad is
// always ready; Show plays nothing and answers with the result that the setting ADS_RESULT names (Finished when unset).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static bool IsReady(string placementId) => true;
        public static void Show() => Show(null, null);
        public static void Show(string placementId) => Show(placementId, null);
        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = Enum.TryParse(Environment.GetEnvironmentVariable("ADS_RESULT"), true, out ShowResult r) ? r : ShowResult.Finished;
            Debug.Log("Ad shown" + (placementId == null ? "" : " (" + placementId + ")") + ": " + result);
            options?.resultCallback?.Invoke(result);
        }
    }
}
