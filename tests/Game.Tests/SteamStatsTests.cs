/*
 * Builds the three global managers the title level makes, then runs frames until the stats report
 * ready. The first test reports one start and one win per genre, and expects each change to settle
 * after exactly one more frame. It then rebuilds to check the stored values come back, and finally
 * resets them to zero. The second test sets STEAM_OFFLINE and expects an error with stats that
 * never become ready.
 */
using System;
using UnityEngine;
using Xunit;

public class SteamStatsTests
{
    // the global managers as the title level makes them; runs frames until the stats are ready (or a few frames pass)
    static SteamStatsAndAchievements StartSteam()
    {
        Host.Build(() => {
            new GameObject("GameSetup").AddComponent<GameSetup>();
            new GameObject("SteamManager").AddComponent<SteamManager>();
            new GameObject("SteamStatsAndAchievements").AddComponent<SteamStatsAndAchievements>();
        });
        SteamStatsAndAchievements stats = GlobalManager<SteamStatsAndAchievements>.Instance;
        // At most three frames are run; the stats come back even if still not ready, so callers
        // assert Ready themselves.
        for (int i = 0; i < 3 && !stats.Ready(); i++) Host.Frame();
        return stats;
    }

    /// <summary>
    /// Each report or reset must leave the stats not ready until exactly one frame has passed.
    /// </summary>
    static void Settle(SteamStatsAndAchievements stats)
    {
        Assert.False(stats.Ready()); // storing or requesting until the next frame's callbacks
        Host.Frame();
        Assert.True(stats.Ready());
    }

    [Fact]
    public void StatsAreRequestedCountedStoredAndReset()
    {
        Host.Reset();
        SteamStatsAndAchievements stats = StartSteam();
        Assert.True(SteamManager.Initialized);
        Assert.True(stats.Ready());
        // Counts are read as a baseline because stored stats survive Host.Reset, as the checks
        // after the rebuild show.
        int started = stats.GetNumAlphaGamesStarted();
        int wins = stats.GetTotalAlphaWins();

        stats.ReportGameStarted();
        Settle(stats);
        foreach (CardData.Genre genre in new[] { CardData.Genre.kHipHop, CardData.Genre.kElectronic, CardData.Genre.kRock })
        {
            int before = stats.GetNumAlphaWins(genre);
            stats.ReportAlphaWin(genre);
            Settle(stats);
            Assert.Equal(before + 1, stats.GetNumAlphaWins(genre));
        }

        // a new start requests the stats again: what was stored comes back
        Host.Reset();
        stats = StartSteam();
        Assert.True(stats.Ready());
        // One reported start adds 1, and one win in each of three genres adds 3 to the total.
        Assert.Equal(started + 1, stats.GetNumAlphaGamesStarted());
        Assert.Equal(wins + 3, stats.GetTotalAlphaWins());

        Assert.True(stats.ResetStats());
        Settle(stats);
        Assert.Equal(0, stats.GetNumAlphaGamesStarted());
        Assert.Equal(0, stats.GetTotalAlphaWins());
    }

    [Fact]
    public void SteamNotRunningIsAnErrorAndStatsNeverReady()
    {
        Host.Reset();
        Environment.SetEnvironmentVariable("STEAM_OFFLINE", "1");
        try
        {
            SteamStatsAndAchievements stats = StartSteam();
            Host.Frame();
            Assert.True(SteamManager.Error);
            Assert.False(SteamManager.Initialized);
            Assert.False(stats.Ready());
        }
        finally
        {
            Environment.SetEnvironmentVariable("STEAM_OFFLINE", null);
            // The host is reset after the variable is cleared, so the next test does not begin
            // from the offline managers.
            Host.Reset();
        }
    }
}
