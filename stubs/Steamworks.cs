// Stand-in for the Steam client and the Facepunch.Steamworks calls of src/: what Steam holds is in memory.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamClient
    {
        public static bool IsValid { get; set; }
    }

    public static class SteamUserStats
    {
        internal static readonly HashSet<string> UnlockedAchievements = new();
        private static Dictionary<string, double> storedStats = new();
        private static Dictionary<string, double> currentStats;

        public static void RequestCurrentStats()
        {
            currentStats = new(storedStats);
        }

        public static void SetStat(string name, double value)
        {
            if (currentStats == null) return;

            currentStats[name] = value;
        }

        public static void AddStat(string name, double amount)
        {
            SetStat(name, GetStatFloat(name) + amount);
        }

        public static void StoreStats()
        {
            storedStats = new(currentStats ?? storedStats);
        }

        public static float GetStatFloat(string name)
        {
            double value = 0;
            currentStats?.TryGetValue(name, out value);
            return (float)value;
        }

        public static void ResetAll(bool includeAchievements)
        {
            storedStats.Clear();
            if (includeAchievements) UnlockedAchievements.Clear();
            currentStats = null;
        }
    }
}

namespace Steamworks.Data
{
    public struct Achievement(string name)
    {
        public bool State => SteamUserStats.UnlockedAchievements.Contains(name);

        /// <summary>
        /// Unlocks at once, returns nothing and calls no StoreStats, unlike Facepunch's Trigger,
        /// which returns bool and by default also stores stats.
        /// </summary>
        public void Trigger()
        {
            SteamUserStats.UnlockedAchievements.Add(name);
        }
    }
}
