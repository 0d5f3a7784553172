/*
 * Declares the contract an achievement backend fulfils: start, per-frame and stop calls,
 * achievement progress and lookup, int and float stats, and a full reset; the tests reach
 * SteamAchievementProvider only through it.
 */
using System;

namespace Platform
{
    public interface IAchievementProvider
    {
        void Initialize();
        void Update();
        void Shutdown();
        void SetAchievementProgress(string achievementId, float progress, int currentProgress, int maxProgress);
        bool GetAchievementInfo(string achievementId, Action<PlatformAchievementInfo> callback);
        void SetStat(string statId, int value);
        void SetStat(string statId, float value);
        void AddStat(string statId, int value);
        void AddStat(string statId, float value);
        float GetStatFloat(string statId);
        void ResetStatsAndAchievements();
    }
}
