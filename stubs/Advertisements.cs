// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here: no ad
// is ever ready, unless a test's own call makes one ready and picks the result that Show hands on.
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
        static ShowResult? ready;

        /// <summary> For a test only: one ad becomes ready and ends with this result. </summary>
        public static void MakeReadyForTest(ShowResult result) => ready = result;

        public static bool IsReady(string placementId) => ready.HasValue;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            var result = ready ?? ShowResult.Failed;
            ready = null;
            Engine.Print($"video ad {placementId}: {result}");
            showOptions.resultCallback?.Invoke(result);
        }

        internal static void Reset() => ready = null;
    }
}
