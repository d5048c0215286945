// The jobs through the host: first launch and totals, Google Play Games, options, the ads button.
using System;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstLaunchStoresTheDefaultsAndShowsTheTotals()
    {
        using HostRun game = new HostRun();
        // With no stored values passed to the host, these are the values read back after first
        // launch, so a changed default fails here before any menu is shown.
        Assert.Equal(20, game.Int("Dogtags"));
        Assert.Equal(3, game.Int("Rarecrates"));
        Assert.Equal(100, game.Int("Ammo_75"));
        Assert.Equal(1, game.Int("music"));
        Assert.Equal("100000000000000000", game.Str("RankBonus"));
        string shown = game.Do("show main");
        Assert.Contains("TOTAL SCORE: 0", shown);
        Assert.Contains("TOTAL DESTROYED: 0", shown);
    }

    [Fact]
    public void AStoredPlayerKeepsItsValuesAndCzechShowsCzechTotals()
    {
        using HostRun game = new HostRun(("Dogtags", 7), ("Ammo_75", 250), ("TotalScore", 900), ("language", "czech"));
        Assert.Equal(7, game.Int("Dogtags"));
        Assert.Equal(250, game.Int("Ammo_75"));
        // The total is matched by its Czech label, so the stored language must already pick the
        // menu text when the main menu is first shown.
        Assert.Contains("CELKOVÉ SKÓRE: 900", game.Do("show main"));
    }

    [Fact]
    public void FirstLaunchTakesTheLanguageFromTheSystem()
    {
        // LANG is shared by the whole process, so it is saved and put back in finally; left at
        // cs_CZ, later first-launch tests would start in Czech and miss their English labels.
        string lang = Environment.GetEnvironmentVariable("LANG");
        Environment.SetEnvironmentVariable("LANG", "cs_CZ.UTF-8");
        try
        {
            using HostRun game = new HostRun();
            Assert.Equal("czech", game.Str("language"));
        }
        finally { Environment.SetEnvironmentVariable("LANG", lang); }
    }

    [Fact]
    public void PlayGamesSignsOutAndInAndTheLabelFollows()
    {
        using HostRun game = new HostRun();
        // Play Games starts signed in on a fresh launch, and each press of the options button
        // flips the stored flag between 1 and 0, with the connection label following each time.
        Assert.Equal(1, game.Int("GPGSLog"));
        game.Do("press MainMenuManager ChangeMenu options", "press Options_Manager GPGSLog");
        Assert.Equal(0, game.Int("GPGSLog"));
        Assert.Contains("Google Play Connection: DISCONNECTED", game.Do("show options"));
        game.Do("press Options_Manager GPGSLog");
        Assert.Contains("Google Play Connection: CONNECTED", game.Do("show options"));
    }

    [Fact]
    public void SignInAtStartIsSkippedWhenTheUserSignedOut()
    {
        using HostRun game = new HostRun(("GPGSLog", 0));
        // Opening achievements while the stored flag is 0 reports nothing and leaves the flag at
        // 0, so this call does not sign the player back in.
        Assert.Contains("Achievements: none reported", game.Do("press PlayGames ShowAchievementsUI"));
        Assert.Equal(0, game.Int("GPGSLog"));
        // Reloading the menu with the flag at 0 must not produce a sign-in message.
        Assert.DoesNotContain("signed in", game.Do("load Main_Menu"));
    }

    [Fact]
    public void LanguageSwitchShowsCzechAfterReloadAndMusicToggles()
    {
        using HostRun game = new HostRun();
        // The first pass runs in English; the second runs after SwitchLanguage czech and a reload,
        // so the same toggles must show Czech labels; music starts at 1, so the first press turns
        // it off.
        foreach ((string on, string off) in new[] { ("ON", "OFF"), ("ZAPNUTÁ", "VYPNUTÁ") })
        {
            game.Do("press MainMenuManager ChangeMenu options");
            Assert.Contains("Music Switch: " + off, game.Do("press Music_Button", "show Music Button"));
            Assert.Equal(0, game.Int("music"));
            Assert.Contains("Music Switch: " + on, game.Do("press Music_Button", "show Music Button"));
            Assert.Equal(1, game.Int("music"));
            game.Do("press Options_Manager SwitchLanguage czech", "load Main_Menu");
        }
        Assert.Contains("CELKOVÉ SKÓRE: 0", game.Do("show main"));
    }

    [Fact]
    public void TheAdsButtonShowsAnAd()
    {
        using HostRun game = new HostRun();
        Assert.Contains("Ad shown: Finished", game.Do("gui Show Ad"));
        // A GUI button with another label shows no ad.
        Assert.DoesNotContain("Ad shown", game.Do("gui Waiting..."));
    }
}
