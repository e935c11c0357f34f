// Stand-in for the Unity Ads service, not Unity Ads itself: a rewarded video is always ready and
// plays to the end at once, unless the environment variable NO_ADS is set (then none is ready).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) => Environment.GetEnvironmentVariable("NO_ADS") == null;

        public static void Show(string placementId, ShowOptions options)
        {
            var ready = IsReady(placementId);
            if (ready) Debug.Log("Unity Ads stand-in: rewarded video played to the end");
            options.resultCallback?.Invoke(ready ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
