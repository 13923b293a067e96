// Stand-in for Unity's social API (Google Play achievements and leaderboard): prints what was reported and answers success.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        sealed class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated { get; private set; }
            /// <summary>
            /// Sign-in always succeeds at once with no platform service asked, unlike Unity, where
            /// the active social platform decides.
            /// </summary>
            public void Authenticate(Action<bool> callback) { authenticated = true; Console.WriteLine("Social sign-in"); callback(true); }
        }

        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Social achievement " + achievementID + " " + progress);
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Social leaderboard " + board + " " + score);
            callback(true);
        }
    }
}
