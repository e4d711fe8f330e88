// Stand-in for Unity Ads (UnityEngine.Advertisements), which can't be had here: shows no ad and
// prints what it was asked. A video is ready and plays to the end unless a test's own call sets
// ready or result otherwise.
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Unity Ads: " + placementId + " shown, " + result);
            options.resultCallback?.Invoke(result);
        }
    }
}
