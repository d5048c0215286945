// Stand-in for the Google Play Games plugin (a sign-in service): PlayGamesPlatform is the social platform. Sign-in
// answers as a local player, unless the setting GPGS_SIGNIN is "fail"; scores, achievement progress and increments
// are kept for the run (across InitializeInstance), and ShowLeaderboardUI / ShowAchievementsUI print them.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string userName => authenticated ? "Local Player" : "";
        public void Authenticate(Action<bool> callback)
        {
            authenticated = Environment.GetEnvironmentVariable("GPGS_SIGNIN") != "fail";
            Debug.Log("Play Games sign-in: " + (authenticated ? "signed in" : "failed"));
            callback?.Invoke(authenticated);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform(new PlayGamesClientConfiguration());
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        /// <summary>Best score per leaderboard, and progress (percent or steps) per achievement, for this run.</summary>
        public readonly Dictionary<string, long> Scores;
        public readonly Dictionary<string, double> Achievements;

        PlayGamesPlatform(PlayGamesClientConfiguration config, PlayGamesPlatform kept = null)
        {
            Scores = kept?.Scores ?? new Dictionary<string, long>();
            Achievements = kept?.Achievements ?? new Dictionary<string, double>();
        }

        /// <summary>A new instance; the service keeps what was reported before it.</summary>
        public static void InitializeInstance(PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform(config, Instance);
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser => user;
        public void SignOut() { user.authenticated = false; Debug.Log("Play Games: signed out"); }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated) Scores[board] = Math.Max(score, Scores.TryGetValue(board, out long s) ? s : long.MinValue);
            callback?.Invoke(user.authenticated);
        }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated) Achievements[achievementID] = Math.Max(progress, Achievements.TryGetValue(achievementID, out double p) ? p : 0);
            callback?.Invoke(user.authenticated);
        }
        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (user.authenticated) Achievements[achievementID] = (Achievements.TryGetValue(achievementID, out double p) ? p : 0) + steps;
            callback?.Invoke(user.authenticated);
        }
        public void ShowLeaderboardUI()
        {
            Debug.Log("Leaderboards:" + (Scores.Count == 0 ? " none reported" : ""));
            foreach (var s in Scores.OrderBy(s => s.Key)) Debug.Log("  " + s.Key + ": " + s.Value);
        }
        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements:" + (Achievements.Count == 0 ? " none reported" : ""));
            foreach (var a in Achievements.OrderBy(a => a.Key)) Debug.Log("  " + a.Key + ": " + a.Value);
        }
    }
}
