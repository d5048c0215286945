// The jobs through the host: navigation, counters, rank, medals, rare crates, shop, campaign, missions and
// battles; then the rules they rest on (rank bonuses, medal claims, crate rewards and unlocks, the crate timer).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Runs "show name" and is true when any printed line begins with the name followed by ":
    /// active". Requiring the colon means a longer object name that starts with the same text does
    /// not match.
    /// </summary>
    static bool Active(HostRun game, string name) => game.Do("show " + name).Split('\n').Any(l => l.StartsWith(name + ": active"));

    [Fact]
    public void SubMenusOpenFromMainBackReturnsAndTheMenuPrefReopensOne()
    {
        using HostRun game = new HostRun();
        // Each sub-menu is opened from main and closed again. Market and missions go back through
        // ChangeMenu main, while the other three are left with the escape key.
        foreach (string menu in new[] { "options", "rank", "rarecrates", "market", "missions" })
        {
            game.Do("press MainMenuManager ChangeMenu " + menu);
            Assert.True(Active(game, menu));
            Assert.False(Active(game, "main"));
            game.Do(menu == "market" || menu == "missions" ? "press MainMenuManager ChangeMenu main" : "key escape");
            Assert.True(Active(game, "main"));
        }
        // With the Menu pref set to rank, reloading the menu scene opens the rank menu directly.
        // The assertions after it show that the pref is then set back to "main".
        game.Do("prefs Menu rank", "load Main_Menu");
        Assert.True(Active(game, "rank"));
        Assert.False(Active(game, "main"));
        Assert.Equal("main", game.Str("Menu"));
    }

    [Fact]
    public void MainMenuShowsTheCountersATipAndTheUnclaimedMedalSignal()
    {
        // The '1' at index 2 of mdl_incrmtl is an unclaimed medal, which is what switches on the
        // signal. The Czech run below has no such medal, so its signal stays off.
        using (HostRun game = new HostRun(("Dogtags", 57), ("GBHighScore", 640), ("GBMostDestroyed", 31), ("mdl_incrmtl", "001000000000000000000")))
        {
            string shown = game.Do("show main");
            Assert.Contains("dogtagsCounterText: 57", shown);
            Assert.Contains("Best Battle Score: 640", shown);
            Assert.Contains("Most Destroyed: 31", shown);
            Assert.Contains("titleText: HINT", shown);
            Assert.DoesNotContain("tipText: \n", shown);
            Assert.True(Active(game, "New Medal Signal"));
            // a blast in the menu: a sound, and a camera shake that ends where it began
            Vector3 rest = Camera.main.transform.position;
            // Pressing the d key starts the blast. The wait of 0.5 s afterwards gives the shake
            // time to end back at the starting camera position.
            game.Do("key d");
            Assert.Equal("SoundsFX#19", AudioSource.Played.Last());
            Assert.NotEqual(rest, Camera.main.transform.position);
            game.Do("wait 0.5");
            Assert.Equal(rest, Camera.main.transform.position);
        }
        using (HostRun game = new HostRun(("language", "czech")))
        {
            Assert.Contains("titleText: RADA", game.Do("show main"));
            Assert.False(Active(game, "New Medal Signal"));
        }
    }

    [Fact]
    public void RankFollowsTheScoreABonusIsCollectedAndThePromotionIsReported()
    {
        using HostRun game = new HostRun();
        // Each tuple is a score, the title shown, the progress text and the next title. For
        // example, 3500 gives 500/3000, meaning 500 points above the sergeant's threshold out of a
        // 3000-point step.
        foreach ((int score, string title, string progress, string next) in new[] { (0, "PRIVATE", "0/1000", "CORPORAL"),
            (3500, "SERGEANT", "500/3000", "STAFF | SERGEANT"), (12000, "TECHNICAL | SERGEANT", "2000/5000", "FIRST | SERGEANT") })
        {
            string shown = game.Do("prefs TotalScore " + score, "load Main_Menu", "press MainMenuManager ChangeMenu rank", "show rank");
            Assert.Contains("Rank Title: " + title + "\n", shown);
            // The badge sprite name is the title with " | " turned into a space, so "TECHNICAL |
            // SERGEANT" expects icon_Rank_TECHNICAL SERGEANT.
            Assert.Contains("  Rank Badge (image): icon_Rank_" + title.Replace(" | ", " ") + "\n", shown);
            Assert.Contains("Rank Progress: " + progress, shown);
            Assert.Contains("Next Rank: " + next + "\n", shown);
        }
        // the technical sergeant's flamethrower does not get worse at the next rank
        Assert.Contains("flamesNextRankBar (fill): 0.50", game.Do("show Abilities"));
        // at 12000 the technical sergeant's first bonus (4 Dogtags) is due, the second not yet
        Assert.Contains("not interactable", game.Do("press Bonus_2"));
        // The loop leaves TotalScore at 12000, and collecting the first bonus raises Dogtags from
        // 20 to 24.
        game.Do("press Bonus_1");
        Assert.Equal(24, game.Int("Dogtags"));
        // After the claim, character 4 of the RankBonus string reads '2'.
        Assert.Equal('2', game.Str("RankBonus")[4]);
        // A second press finds no active button, and the Dogtags stay at 24.
        Assert.Contains("No active object", game.Do("press Bonus_1"));
        Assert.Equal(24, game.Int("Dogtags"));
        // the promotion popup shows no badge until ActualizeRank, then the player's alone
        Assert.DoesNotContain("(image):", game.Do("key escape", "show New Rank Info"));
        // Only ActualizeRank fills the popup, after which exactly one image line, the technical
        // sergeant's badge, is shown.
        string popup = game.Do("press New_Rank_Info ActualizeRank", "show New Rank Info");
        Assert.Equal(new[] { "  badgeTechnicalSergeant (image): badgeTechnicalSergeant" }, popup.Split('\n').Where(l => l.Contains("(image):")));
        // The achievements UI reports the technical sergeant achievement at 100.
        Assert.Contains("ACHIEVEMENT_ID_TECHNICAL_SERGEANT: 100", game.Do("press PlayGames ShowAchievementsUI"));
        // At this point the Menu pref holds "rank", since the game has not reloaded the menu scene
        // since the rank menu was opened.
        Assert.Equal("rank", game.Str("Menu"));
        // a major's AP bar is full, as his rate is; above the last rank the next badge is the blank background
        Assert.Contains("aPRankBar (fill): 1.00", game.Do("prefs TotalScore 65000", "load Main_Menu", "show Abilities"));
        // At 250000 points there is no rank above, so the next badge shows the background sprite.
        Assert.Contains("Next Rank Badge (image): icon_Rank-bckgrnd_mainmenu", game.Do("prefs TotalScore 250000", "load Main_Menu", "press MainMenuManager ChangeMenu rank", "show rank"));
    }

    [Fact]
    public void TheGeneralOfArmiesSeesTheTotalScoreBarInsteadOfTheRankProgress()
    {
        using HostRun game = new HostRun(("TotalScore", 12000), ("TotalDestroyed", 90));
        // Buying this product with TotalScore 12000 and TotalDestroyed 90 switches the rank menu
        // to the total score bar.
        game.BuyInShop("generalofarmies");
        Assert.DoesNotContain("Exception", game.Do("load Main_Menu", "press MainMenuManager ChangeMenu rank"));
        // The short wait lets the bar fill in before it is shown. Its text pairs the total score
        // with the destroyed count.
        Assert.Contains("totalScore: 12000 / 90", game.Do("wait 0.1", "show GOAS Bar"));
        Assert.False(Active(game, "Rank Progress bar") || Active(game, "Next Rank Badge") || Active(game, "Bonus Icons"));
    }

    [Fact]
    public void RankBonusesAreTakenInTurnAndAddCratesAndAmmo()
    {
        // master sergeant at 29000: all three bonuses are due, 14x 75 mm, 16x AP and 4 rare crates
        using HostRun game = new HostRun(("TotalScore", 29000));
        game.Do("press MainMenuManager ChangeMenu rank");
        // The second bonus is refused before the first one is taken, so the bonuses must be
        // claimed in order.
        Assert.Contains("not interactable", game.Do("press Bonus_2"));
        game.Do("press Bonus_1", "press Bonus_2", "press Bonus_3");
        // 114 is the starting 100 plus 14, AP goes from 0 to 16, and the crates go from the
        // default 3 to 7.
        Assert.Equal(114, game.Int("Ammo_75"));
        Assert.Equal(16, game.Int("Ammo_AP"));
        Assert.Equal(7, game.Int("Rarecrates"));
        // With all three bonuses taken, character 6 of RankBonus reads '4'.
        Assert.Equal('4', game.Str("RankBonus")[6]);
        // the taken bonuses stay taken after the menu is loaded again
        game.Do("load Main_Menu", "press MainMenuManager ChangeMenu rank");
        // After the reload, icons 1 and 3 stay hidden, so the claims are read back from the prefs.
        Assert.False(Active(game, "Bonus Icon 1"));
        Assert.False(Active(game, "Bonus Icon 3"));
    }

    [Fact]
    public void AnEarnedMedalIsClaimedOnceAndItsDetailShown()
    {
        using HostRun game = new HostRun(("mdl_sngbatt", "010000000000000000000"));
        game.Do("press MainMenuManager ChangeMenu rank");
        // The '1' at index 1 of mdl_sngbatt is an earned but unclaimed medal, and the second medal
        // shows it with a bonus of +100.
        string medal = game.Do("show Medal Single 02");
        Assert.StartsWith("Medal Single 02: active", medal);
        Assert.Contains("Bonus Amount: +100", medal);
        game.Do("press Bonus_Button(Clone) TakeBonus");
        // 120 is the starting 20 Dogtags plus the bonus of 100. The claim turns that medal's digit
        // from '1' into '2', and a second press finds no button.
        Assert.Equal(120, game.Int("Dogtags"));
        Assert.Equal("020000000000000000000", game.Str("mdl_sngbatt"));
        Assert.Contains("No active object", game.Do("press Bonus_Button(Clone) TakeBonus"));
        game.Do("press Detail_Button(Clone) ShowMedalDetail");
        string box = game.Do("show Medal Detail Box");
        // The detail box appears at the origin with the medal's name, description and graphic.
        Assert.StartsWith("Medal Detail Box: active at (0.00, 0.00)", box);
        Assert.Contains("Medal Name: 2. Initial Crop", box);
        Assert.Contains("Medal Description: Gain 200 pts in one Battle.", box);
        Assert.Contains("Medal Graphic (image): medal single 2", box);
    }

    [Fact]
    public void ClaimsPayEachMedalsSetValueAndAClaimedMedalGetsNoNewButton()
    {
        // single 4 (second set, 200) and cumulative 1 (200) unclaimed, single 1 claimed before
        using HostRun game = new HostRun(("mdl_sngbatt", "200100000000000000000"), ("mdl_incrmtl", "100000000000000000000"));
        game.Do("press MainMenuManager ChangeMenu rank", "press Bonus_Button(Clone) TakeBonus", "press Bonus_Button(Clone) TakeBonus");
        // Two claims pay 20 + 200 + 200 = 420 Dogtags, and each claimed digit becomes '2'.
        Assert.Equal(420, game.Int("Dogtags"));
        Assert.Equal("200200000000000000000", game.Str("mdl_sngbatt"));
        Assert.Equal("200000000000000000000", game.Str("mdl_incrmtl"));
        game.Do("load Main_Menu");
        // With no '1' left in either string, the reloaded menu shows no signal. The claimed medal
        // keeps its place but gets no new bonus button.
        Assert.False(Active(game, "New Medal Signal"));
        game.Do("press MainMenuManager ChangeMenu rank");
        Assert.Contains("No active object", game.Do("press Bonus_Button(Clone) TakeBonus"));
        Assert.True(Active(game, "Medal Single 04"));
    }

    [Fact]
    public void TheFreeCrateIsClaimedAndALowRankOpensACrateAtOnce()
    {
        using HostRun game = new HostRun();
        Assert.Contains("rewardText: Take Your Reward!", game.Do("show main"));
        // A fresh game's reward is due at once. Claiming it and waiting 1.5 s raises the crates
        // from the default 3 to 4.
        game.Do("press Crate_Reward_Button", "wait 1.5");
        Assert.Equal(4, game.Int("Rarecrates"));
        Assert.Contains("not interactable", game.Do("press Crate_Reward_Button"));
        Assert.Contains("rewardText: 05:59:5", game.Do("show main"));
        // crateRewardTime holds a DateTime in the ToBinary form as a decimal string. Here it
        // should be nearly six hours ahead.
        DateTime next = DateTime.FromBinary(long.Parse(game.Str("crateRewardTime")));
        Assert.InRange((next - DateTime.Now).TotalHours, 5.99, 6.0);

        // The 2.5 s wait comes before the tap on the crate, and the following 2 s let the crate
        // open. One crate is used, leaving 3.
        game.Do("press MainMenuManager ChangeMenu rarecrates", "wait 2.5", "tap 0 0", "wait 2");
        Assert.Equal(3, game.Int("Rarecrates"));
        // The text after the second occurrence of the label is split on " | ". The last piece is
        // not an item, so it is subtracted, leaving two or three items.
        string list = game.Do("show Crate Stuff List").Split("Crate Stuff List: ")[2];
        Assert.InRange(list.Split(" | ", StringSplitOptions.RemoveEmptyEntries).Length - 1, 2, 3);
    }

    [Fact]
    public void CrateRewardsGoToTheirPrefsAndIntelRaisesTheScoreAndTheLeaderboard()
    {
        // a sergeant watches the ad; with this seed and three tips drawn first, the crate holds intel
        using HostRun game = new HostRun(("TotalScore", 3500));
        // The three hint draws use the same seeded random numbers as the crate, so the crate that
        // follows depends on them.
        game.Do("press Tipbox ShowHint", "press Tipbox ShowHint", "press Tipbox ShowHint");
        // This crate is opened through Button_Open_Crate, which goes through the ad path.
        game.Do("press MainMenuManager ChangeMenu rarecrates", "wait 2.5", "press Button_Open_Crate", "wait 1", "tap 0 0", "wait 2");
        string[] items = game.Do("show Crate Stuff List").Split("Crate Stuff List: ")[2].Split(" | ", StringSplitOptions.RemoveEmptyEntries)[..^1];
        Assert.InRange(items.Length, 2, 3);
        Assert.Contains(items, i => i.StartsWith("Intel Found! +"));
        (string item, string key, int before)[] kinds = { ("x 75 mm", "Ammo_75", 100), ("x HE", "Ammo_HE", 0), ("x 22 mm", "Ammo_AP", 0),
            ("x Flamethrower", "Ammo_FT", 0), ("x Dogtag", "Dogtags", 20), ("Intel Found! +", "TotalScore", 3500) };
        foreach ((string item, string key, int before) in kinds)
        {
            string found = items.FirstOrDefault(i => i.Contains(item));
            // The leading digits of the matching item are the amount. For example, "Intel Found!
            // +250" gives 250, and a kind that is absent adds 0.
            int added = found == null ? 0 : int.Parse(new string(found.Replace("Intel Found! +", "").TakeWhile(char.IsDigit).ToArray()));
            Assert.Equal(before + added, game.Int(key));
        }
        // The leaderboard shows the TotalScore as raised by the intel, and one crate is used,
        // leaving 2.
        Assert.Contains("YOUR_LEADERBOARD_ID: " + game.Int("TotalScore"), game.Do("press PlayGames ShowLeaderboardsUI"));
        Assert.Equal(2, game.Int("Rarecrates"));
    }

    [Fact]
    public void ACrateOpensAfterTheWaitOrAFinishedAdAndWithoutCratesTheNoCrateText()
    {
        using (HostRun game = new HostRun(("TotalScore", 3500)))
        {
            // The timed button opens the crate after a 60 s wait. A further 31 s and a tap then
            // leave 2 crates.
            game.Do("press MainMenuManager ChangeMenu rarecrates", "wait 2.5", "press Button_Open_Crate_Time", "wait 60", "tap 0 0", "wait 2");
            Assert.Equal(3, game.Int("Rarecrates"));
            game.Do("wait 31", "tap 0 0", "wait 2");
            Assert.Equal(2, game.Int("Rarecrates"));
        }
        // When the ad result is set to Skipped, taps alone do not open the crate, so 3 crates
        // remain. The finally block clears the setting so that later tests do not see it.
        Environment.SetEnvironmentVariable("ADS_RESULT", "Skipped");
        try
        {
            using HostRun game = new HostRun(("TotalScore", 3500));
            game.Do("press MainMenuManager ChangeMenu rarecrates", "wait 2.5", "press Button_Open_Crate", "tap 0 0", "tap 0 0", "wait 2");
            Assert.Equal(3, game.Int("Rarecrates"));
        }
        finally { Environment.SetEnvironmentVariable("ADS_RESULT", null); }
        using (HostRun game = new HostRun(("Rarecrates", 0)))
        {
            string shown = game.Do("press MainMenuManager ChangeMenu rarecrates", "wait 0.1", "show rarecrates");
            // With no crates, the list shows the no-crate text and the No Crate object is active.
            Assert.Contains("Crate Stuff List: Sorry, you don't have any next Rare Crates yet.", shown);
            Assert.True(Active(game, "No Crate"));
        }
    }

    [Fact]
    public void TheFreeCrateWaitsForItsTime()
    {
        // This is stored in the same ToBinary form as the game's own crate time, two hours ahead.
        string later = DateTime.Now.AddHours(2).ToBinary().ToString();
        using HostRun game = new HostRun(("crateRewardTime", later));
        // The countdown starts just under two hours, the button is refused, and the crates stay at
        // 3.
        Assert.Contains("rewardText: 01:59:5", game.Do("show main"));
        Assert.Contains("not interactable", game.Do("press Crate_Reward_Button"));
        Assert.Equal(3, game.Int("Rarecrates"));
    }

    [Fact]
    public void TheShopShowsItsProductsAndAPurchaseAnswersUnpaid()
    {
        using (HostRun game = new HostRun())
        {
            game.BuyInShop("recruitsapper");
            // After recruitsapper is bought, the sapper product is hidden while additional armor
            // is still offered.
            string shown = game.Do("press Market_Manager HideInfoboxes", "wait 0.1", "show market");
            Assert.Contains("good07title: Sapper", shown);
            Assert.Contains("good10description: 1000 Dogtags + Additional Armor + Sapper + General of Armies", shown);
            Assert.False(Active(game, "productSapper"));
            Assert.True(Active(game, "productAddArmor"));
            // Outside BuyInShop, the store answers not paid, so the unsuccessful infobox shows and
            // the Dogtags stay at 20.
            Assert.Contains("Store: dogtags550 not paid", game.Do("buy dogtags550"));
            Assert.StartsWith("Infobox Unsuccessful: active", game.Do("show Infobox Unsuccessful"));
            Assert.False(Active(game, "Infobox Successful"));
            Assert.Equal(20, game.Int("Dogtags"));
            game.Do("press Market_Manager HideInfoboxes");
            Assert.False(Active(game, "Infobox Unsuccessful"));
            // a purchase passes no command but buy: the shop's own PurchaseSucces and the options menu's PurchaseSwitch are refused
            Assert.Contains("refused", game.Do("press Market_Manager PurchaseSucces ultimatepack"));
            Assert.Contains("refused", game.Do("press MainMenuManager ChangeMenu options", "press Options_Manager PurchaseSwitch"));
            Assert.Equal((0, 0, 20), (game.Int("additionalarmor"), game.Int("generalofarmies"), game.Int("Dogtags")));
        }
        using (HostRun game = new HostRun(("language", "czech")))
            Assert.Contains("good07title: Ženista", game.Do("press MainMenuManager ChangeMenu market", "show market"));
    }

    [Fact]
    public void MissionsCampaignAndBattlesFollowProgressAndLoadTheirScenes()
    {
        // This registers an empty builder for the Op01M02 scene so that the mission button can
        // load it. TryAdd keeps any builder already there.
        Engine.Scenes.TryAdd("Op01M02", () => { });
        using HostRun game = new HostRun(("Op01M02", 1), ("Op01M03", 3), ("Op01M08", 4), ("cmpgn01", "32100"), ("Tutorial", 1));
        game.Do("press MainMenuManager ChangeMenu missions");
        Assert.True(Active(game, "Op01M02_Unlocked"));
        // a command typed right after the press reaches the new scene's scripts after their Start
        game.Do("press MainMenuManager ChangeMenu campaign", "press Campaign_Mission_1", "tap 1 2");
        Assert.Contains("across_kruh: active at (1.00, 2.00)", game.Do("show across_kruh"));
        game.Do("load Main_Menu", "press MainMenuManager ChangeMenu missions");

        // Op01M03, stored as 3, shows as Average. Op01M04, which has no pref, stays locked and
        // refuses a press.
        Assert.True(Active(game, "Op01M03_Average"));
        Assert.False(Active(game, "Op01M03_Locked"));
        Assert.True(Active(game, "Op01M04_Locked"));
        Assert.Contains("not interactable", game.Do("press Op01M04_Button"));

        string map = game.Do("press MainMenuManager ChangeMenu campaign", "show campaign");
        // With cmpgn01 at "32100", the campaign shows exactly these three images, in this order.
        Assert.Equal(new[] { "Double Star", "Simple Star", "Pin" }, map.Split('\n').Where(l => l.Contains("(image)")).Select(l => l.Split(": ")[1]));
        Assert.Contains("not interactable", game.Do("press Campaign_Mission_4"));

        game.Do("press MainMenuManager ChangeMenu battles");
        Assert.Contains("not interactable", game.Do("press Battle_2"));
        Assert.False(Active(game, "Battle 3 Locked"));
        game.Do("press Battle_3");
        // Pressing Battle_3 stores 2 in the battle pref and loads WavesOT_Mission, whose hitpoint
        // icons can then change without an exception.
        Assert.Equal(2, game.Int("battle"));
        Assert.Contains("Scene: WavesOT_Mission", game.Do("scene"));
        Assert.DoesNotContain("Exception", game.Do("press Hitpoints_Counter ChangeIcons"));

        game.Do("load Main_Menu", "press MainMenuManager ChangeMenu missions", "press Op01M02_Button");
        // The mission button loads the scene registered at the start of the test.
        Assert.Contains("Scene: Op01M02", game.Do("scene"));
    }
}
