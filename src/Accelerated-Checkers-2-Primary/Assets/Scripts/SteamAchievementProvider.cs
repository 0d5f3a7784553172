using System;
using Steamworks;
using UnityEngine;
using Achievement = Steamworks.Data.Achievement;

namespace Platform
{
    /// <summary>
    /// Steam-backed achievements and stats; each call is a no-op when no Steam client is running.
    /// </summary>
    public class SteamAchievementProvider : IAchievementProvider
    {
        /// <summary>
        /// Registers this provider when the game loads, without any scene object.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        private static void Start()
        {
            Log("Using 'SteamAchievementProvider'.");
            PlatformProvider<IAchievementProvider>.SetupProvider(new SteamAchievementProvider());
        }

        private static void Log(string message)
        {
            Debug.Log("[Steam Achievement Provider] " + message);
        }

        private static void LogError(string message)
        {
            Debug.LogError("[Steam Achievement Provider] " + message);
        }

        public void Initialize()
        {
            // Do not query stats and achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            // Loads the user's current stats so later reads and writes start from stored values.
            SteamUserStats.RequestCurrentStats();
        }

        public void Update()
        {
        }

        public void Shutdown()
        {
        }

        public void SetAchievementProgress(string achievementId, float progress, int currentProgress, int maxProgress)
        {
            // Do not attempt to set achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            // Anything below full progress is dropped, so Steam only ever sees an unlock, never
            // partial progress; 0.99 does nothing, 1.0 or above triggers.
            if (progress < 1f)
            {
                return;
            }

            Log("Unlocking achievement with ID [" + achievementId + "].");
            var achievement = new Achievement(achievementId);
            achievement.Trigger();
        }

        public bool GetAchievementInfo(string achievementId, Action<PlatformAchievementInfo> callback)
        {
            LogError("Trying to use a method that is not implemented for Steam package.");
            return false;
        }

        public void SetStat(string statId, int value)
        {
            // Do not attempt to set achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            SteamUserStats.SetStat(statId, value);
            // SetStat only changes the local value; StoreStats after every call sends it to Steam
            // straight away.
            SteamUserStats.StoreStats();
        }

        public void SetStat(string statId, float value)
        {
            // Do not attempt to set achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            SteamUserStats.SetStat(statId, value);
            SteamUserStats.StoreStats();
        }

        public void AddStat(string statId, int value)
        {
            // Do not attempt to set achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            SteamUserStats.AddStat(statId, value);
            SteamUserStats.StoreStats();
        }

        public void AddStat(string statId, float value)
        {
            // Do not attempt to set achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            SteamUserStats.AddStat(statId, value);
            SteamUserStats.StoreStats();
        }

        public float GetStatFloat(string statId)
        {
            // Do not query stats and achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return 0;

            // Returns 0 without a client, which callers cannot tell apart from a stored zero.
            return SteamUserStats.GetStatFloat(statId);
        }

        public void ResetStatsAndAchievements()
        {
            // Do not attempt to reset achievements if there is no valid Steam client present,
            // otherwise the code will throw an exception.
            if (!SteamClient.IsValid) return;

            // Instant reset both stats and achievements.
            Log("Resetting stats and achievements for Steam.");
            // Passing true clears achievements along with stats.
            SteamUserStats.ResetAll(true);
            SteamUserStats.StoreStats();
            // Re-requests stats after the reset so the locally cached values match the cleared
            // ones.
            SteamUserStats.RequestCurrentStats();
        }
    }
}
