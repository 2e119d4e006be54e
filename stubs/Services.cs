// Stand-ins for the outside services the game calls: Google Play Games sign-in and leaderboard (GooglePlayGames,
// UnityEngine.Social) and Unity Ads (UnityEngine.Advertisements). Nothing is reached over the network.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate() => UnityEngine.Debug.Log("Google Play Games stand-in active");
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    // Signs every user in and keeps the reported scores on a local board.
    public static class Social
    {
        static readonly Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!boards.ContainsKey(board)) boards[board] = new List<long>();
            boards[board].Add(score);
            callback(true);
        }

        public static void ShowLeaderboardUI() =>
            Debug.Log("Leaderboards: " + string.Join("; ", boards.Select(b => b.Key + " " + string.Join(", ", b.Value.OrderByDescending(s => s)))));

        class LocalUser : SocialPlatforms.ILocalUser
        {
            public void Authenticate(Action<bool> callback) => callback(true);
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    // Every ad is ready and is watched to the end, unless a test sets StandInResult (the stand-in's own member).
    public static class Advertisement
    {
        public static ShowResult StandInResult = ShowResult.Finished;

        public static bool IsReady(string placementId) => true;
        public static void Show() => Debug.Log("Ad shown");

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad shown: " + placementId);
            options.resultCallback?.Invoke(StandInResult);
        }
    }
}
