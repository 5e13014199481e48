// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi), the
// sign-in, leaderboard and achievement service, which is not rebuilt. Authenticate signs the local
// user in; scores and achievement progress are kept in memory while signed in; the leaderboard
// and achievement screens are logged; the rest is logged when DebugLogEnabled is set.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        internal static PlayGamesPlatform instance;
        internal bool signedIn;
        internal readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        internal readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance => instance;

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => instance = new PlayGamesPlatform();

        /// <summary>Makes Play Games the platform that Social calls go to.</summary>
        public static PlayGamesPlatform Activate()
        {
            instance = instance ?? new PlayGamesPlatform();
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            Log("signed in");
            callback(true);
        }

        public void SignOut()
        {
            signedIn = false;
            Log("signed out");
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn) scores[board] = score;
            Log("score " + score + " to " + board + (signedIn ? "" : " refused: not signed in"));
            callback(signedIn);
        }

        public void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            if (signedIn) progress[achievementID] = value;
            Log("progress " + value + " of " + achievementID + (signedIn ? "" : " refused: not signed in"));
            callback(signedIn);
        }

        public void ShowAchievementsUI() => Debug.Log("Play Games: achievements screen shown");
        public void ShowLeaderboardUI() => Debug.Log("Play Games: leaderboard screen shown");

        private static void Log(string message)
        {
            if (DebugLogEnabled) Debug.Log("Play Games: " + message);
        }
    }
}
