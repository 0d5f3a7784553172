/*
 * Tests SteamAchievementProvider against the in-memory Steamworks stub, whose static state every
 * test shares. The constructor clears that state, runs the provider's nonpublic static Start and
 * takes what it registered with PlatformProvider. Repeated Initialize calls reload stats from the
 * stub's stored copy, so values seen afterwards must have been stored.
 */
using System.Reflection;
using Steamworks;
using Steamworks.Data;
using Xunit;

namespace Platform.Tests
{
    public class SteamAchievementProviderTests
    {
        private readonly IAchievementProvider provider;

        public SteamAchievementProviderTests()
        {
            SteamClient.IsValid = true;
            SteamUserStats.ResetAll(true);
            typeof(SteamAchievementProvider).GetMethod("Start", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            provider = PlatformProvider<IAchievementProvider>.Provider;
        }

        [Fact]
        public void OnLoadSteamIsTheAchievementProvider()
        {
            Assert.IsType<SteamAchievementProvider>(provider);
        }

        [Fact]
        public void FullProgressUnlocksTheAchievement()
        {
            provider.Initialize();
            provider.SetAchievementProgress("WIN", 0.5f, 1, 2);
            // Progress 1 of 2 must not unlock WIN; 2 of 2 must add it to the stub's unlock set.
            Assert.False(new Achievement("WIN").State);
            provider.SetAchievementProgress("WIN", 1f, 2, 2);
            Assert.True(new Achievement("WIN").State);
        }

        [Fact]
        public void StatsAreStoredInSteam()
        {
            provider.Initialize();
            provider.SetStat("WINS", 3);
            provider.Initialize();
            provider.AddStat("WINS", 2);
            provider.Initialize();
            provider.SetStat("TIME", 1.5f);
            provider.Initialize();
            provider.AddStat("TIME", 0.25f);
            provider.Initialize();
            // Stored 3 + 2 = 5 and 1.5 + 0.25 = 1.75, both exact in float.
            Assert.Equal(5f, provider.GetStatFloat("WINS"));
            Assert.Equal(1.75f, provider.GetStatFloat("TIME"));
        }

        [Fact]
        public void ResetClearsStatsAndAchievements()
        {
            provider.Initialize();
            provider.SetStat("WINS", 3);
            provider.SetAchievementProgress("WIN", 1f, 1, 1);
            provider.ResetStatsAndAchievements();
            Assert.False(new Achievement("WIN").State);
            // The stub keeps no loaded stats after ResetAll, so this gives 1 only if the provider
            // loads them again; otherwise GetStatFloat reports 0.
            provider.AddStat("WINS", 1);
            Assert.Equal(1f, provider.GetStatFloat("WINS"));
        }

        [Fact]
        public void WithoutSteamClientNothingChanges()
        {
            provider.Initialize();
            provider.SetStat("WINS", 3);
            SteamClient.IsValid = false;
            provider.SetStat("WINS", 4);
            provider.SetStat("WINS", 4f);
            provider.AddStat("WINS", 1);
            provider.AddStat("WINS", 1f);
            provider.SetAchievementProgress("WIN", 1f, 1, 1);
            provider.ResetStatsAndAchievements();
            // Expects 0 although WINS was set to 3, so reads do not reach Steam without a client.
            Assert.Equal(0f, provider.GetStatFloat("WINS"));
            SteamClient.IsValid = true;
            provider.Initialize();
            // Reloading gives the old 3: no write, unlock or reset above reached the stub.
            Assert.Equal(3f, provider.GetStatFloat("WINS"));
            Assert.False(new Achievement("WIN").State);
        }
    }
}
