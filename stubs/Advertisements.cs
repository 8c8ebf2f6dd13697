// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is fetched; once
// initialized an ad is ready, and showing one plays it to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool isReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("reward video played");
            options.resultCallback(ShowResult.Finished);
        }
    }
}
