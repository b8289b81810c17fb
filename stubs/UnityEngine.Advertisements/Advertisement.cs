// Stand-in for Unity Ads (UnityEngine.Advertisements): writes one line per call, no network.
// After Initialize every placement is ready; Show on a ready placement counts the show and gives
// the ShowOptions callback ShowResult.Finished; Show before Initialize only writes a line.
// State clears when EngineHost.Reset runs.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>Whether Initialize ran, its game id, the shows played and the last placement shown.</summary>
        public static bool isInitialized;
        public static string gameId;
        public static int showCount;
        public static string lastPlacementId;

        static Advertisement() { EngineHost.resetHooks += Reset; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            Advertisement.gameId = gameId;
            Console.WriteLine("Advertisement Initialize " + gameId);
        }

        public static bool IsReady() { return isInitialized; }

        public static bool IsReady(string placementId) { return isInitialized; }

        public static void Show() { Show(null, null); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            string where = placementId ?? "default placement";
            if (!isInitialized)
            {
                Console.WriteLine("Advertisement Show " + where + ": not initialized, nothing shown");
                return;
            }
            showCount++;
            lastPlacementId = placementId;
            Console.WriteLine("Advertisement Show " + where);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }

        public static void Reset()
        {
            isInitialized = false;
            gameId = null;
            showCount = 0;
            lastPlacementId = null;
        }
    }
}
