// Stand-in for Unity's social API (UnityEngine.SocialPlatforms): Social routes every call to the
// active platform, which a service such as Play Games sets. With none active, calls fail.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    internal class NoPlatform : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser => this;
        public void Authenticate(Action<bool> callback) => callback(false);
        public void ReportScore(long score, string board, Action<bool> callback) => callback(false);
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
        public void ShowAchievementsUI() => Debug.Log("Social: no platform to show achievements");
        public void ShowLeaderboardUI() => Debug.Log("Social: no platform to show the leaderboard");
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private static ISocialPlatform active;
        /// <summary>
        /// With no platform set, each read makes a new NoPlatform whose calls report false. Unity's
        /// default local platform instead signs in a local user and reports success.
        /// </summary>
        public static ISocialPlatform Active { get => active ?? new NoPlatform(); set => active = value; }

        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Game Center is Apple's platform; nothing here calls it.</summary>
    internal class GameCenterPlatform { }
}
