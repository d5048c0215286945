// The jobs through the host in the WavesOT_Mission scene: crates, support calls, the battlefield and its
// buildings, pause and totals, medals; then the rules they rest on.
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using Xunit;
using static HostRun;

public class SupportTests
{
    /// <summary>
    /// Spawns an explosion prefab at a point, then waits 0.1 s so its hits are applied before the
    /// caller checks the result.
    /// </summary>
    static void Blast(HostRun game, GameObject blast, Vector3 at)
    {
        Object.Instantiate(blast, at, Quaternion.identity);
        game.Do("wait 0.1");
    }

    /// <summary>
    /// World position of a named hit-zone child, so a blast or a tap lands on one part of the
    /// vehicle, such as its ammo rack or a track.
    /// </summary>
    static Vector3 Zone(GameObject vehicle, string zone) => vehicle.transform.Find(zone).position;

    /// <summary>
    /// The explosion of the train cannon's shell, reached through its prefabs; the name lookups
    /// need the battle scene to be loaded.
    /// </summary>
    static GameObject ShellBlast => GameObject.Find("TrainCanon").GetComponent<CanonFire_sc>().Grenade.GetComponent<fire_shell_sc>().Detonation;

    static GameObject HEBlast => GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().playerHECanon.GetComponent<HECanon>()
        .Grenade.GetComponent<HEShellSmall>().effectDetonation;

    /// <summary>
    /// Reads the first "at (x, y)" pair from a show reply; the invariant culture keeps the decimal
    /// point working under any locale, and z is 0, so "at (-1.50, 2.00)" gives (-1.5, 2, 0).
    /// </summary>
    static Vector3 At(string shown)
    {
        Match m = Regex.Match(shown, @"at \((-?[\d.]+), (-?[\d.]+)\)");
        return new Vector3(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), 0);
    }

    [Fact]
    public void AKillDropsTheVehiclesCrateAndTheCrosshairTakesItsReward()
    {
        using HostRun game = Battle();
        GameObject pz38 = Vehicle("tank01", 0, 1);
        string[] rewards = { "Dogtags", "Ammo_HE", "Ammo_AP", "Ammo_FT", "Rarecrates" };
        // The crate's reward is random, so the test sums every reward value and only checks that
        // the total grew.
        int before = rewards.Sum(game.Int);
        // an HE hit stops the vehicle and rolls its crate; a shell on the ammo rack kills it
        Blast(game, HEBlast, Zone(pz38, "LeftTrackHit"));
        // The first tap moves the crosshair to the ammo rack's height at x 0, the 5 s wait lets it
        // travel there, tap 0 -3.6 fires, and the 12 s wait lets the shell land and the crate
        // drop.
        game.Do($"tap 0 {F(Zone(pz38, "AmmorackHit").y)}", "wait 5", "tap 0 -3.6", "wait 12");
        Assert.True(pz38 == null);
        Assert.Equal(1, Controller.bonusCratesIG);
        Assert.True(rewards.Sum(game.Int) > before);

        // a paid support call drops a support crate somewhere; the crosshair takes it
        game.Do("press Traps_ico PlaceTrap");
        // The support crate lands at a random spot, so its position is read back from the show
        // reply before the crosshair is sent there.
        Vector3 crate = At(game.Do("show SupportCrate(Clone)"));
        game.Do($"tap {F(crate.x)} {F(crate.y)}");
        // Polls for up to 20 × 0.5 s = 10 s until the crosshair has collected the crate.
        for (int i = 0; i < 20 && Controller.supportCratesIG == 0; i++) game.Do("wait 0.5");
        Assert.Equal(1, Controller.supportCratesIG);
        Assert.Contains("No object", game.Do("show SupportCrate(Clone)"));
        // The crate's content is random, so any of its three messages is accepted.
        Assert.Matches("ready!|HE Barrage!|Mine dropped!", game.Do("show Battlefield Info"));

        // every crate lands inside the drop zone, where the crosshair reaches
        Collider2D zone = GameObject.Find("DropzoneF").GetComponent<Collider2D>();
        // Thirty direct drops are enough to test the rule, and every crate clone in the scene must
        // lie inside the DropzoneF collider.
        for (int i = 0; i < 30; i++) Controller.SupportCrate();
        Assert.All(Engine.AllObjects().Where(o => o.name == "SupportCrate(Clone)"), c => Assert.True(zone.OverlapPoint(c.transform.position)));
    }

    [Fact]
    public void SupportCallsCostTheirDogtagsAndDoTheirWork()
    {
        using HostRun game = Battle(("Dogtags", 40));
        // out of the bombs' reach until the trap is laid
        GameObject pz38 = Vehicle("tank01", -1.5f, 7.5f);
        // An airstrike costs 6 at rank 0, so 40 becomes 34, and the emptied button refuses a
        // second call.
        game.Do("press Airstrike_ico AirstrikeNow", "wait 2");
        Assert.Equal(34, game.Int("Dogtags"));
        Assert.NotNull(GameObject.Find("Bombers(Clone)"));
        Assert.NotNull(GameObject.Find("AirstrikeBlast(Clone)"));
        Assert.Contains("Airstrike_ico is not interactable", game.Do("press Airstrike_ico AirstrikeNow"));
        Assert.Equal(0f, GameObject.Find("Airstrike_ico").GetComponent<UnityEngine.UI.Image>().fillAmount);

        // A repair at rank 0 costs 10, so 34 becomes 24; hitpoints rise from 2 to 3, and the next
        // price is 10 + (0 + 1) × 1 = 11.
        string repaired = game.Do("press 1HP_ico InteractableOff", "show HUD");
        Assert.Equal(24, game.Int("Dogtags"));
        Assert.Contains("Hitpoints: 3", repaired);
        Assert.Contains("Cost: -11", repaired);

        // the trap drops on the circle; the train drives off to the right, the vehicle comes down into the trap
        game.Do("tap -1.5 -1", "wait 3", "press Traps_ico PlaceTrap", "tap 1.5 -1");
        Assert.Equal(20, game.Int("Dogtags"));
        Assert.True(Vector3.Distance(At(game.Do("show TankTrap(Clone)")), new Vector3(-1.5f, -1)) < 0.05f);
        // a vehicle that holds its fire, so no shell of its own breaks the trap early
        pz38.GetComponentInChildren<Pz38_Canon_scrpt>().enabled = false;
        pz38.transform.position = new Vector3(-1.5f, 0.5f);
        pz38.GetComponent<Pz38_Main_scrpt>().tankSpeed = 0.35f;
        float held = 9;
        // held starts at 9, so the loop runs at least once; it keeps waiting, at most 30 s, while
        // the vehicle is above y 0 or has moved since the last second.
        for (int i = 0; i < 30 && (held > 0 || pz38.transform.position.y != held); i++) { held = pz38.transform.position.y; game.Do("wait 1"); }
        Assert.InRange(held, -0.5f, 0f);
        game.Do("wait 4");
        // After 4 more seconds the vehicle has not moved, so the trap is holding it.
        Assert.Equal(held, pz38.transform.position.y);
        Assert.Equal(0, Controller.score);
        game.Do("wait 7");
        // Ten points arrive only after a further 7 s, and by then the trap object is gone.
        Assert.Equal(10, Controller.score);
        Assert.Contains("No object", game.Do("show TankTrap(Clone)"));
    }

    [Fact]
    public void ADroppedMineArmsAndBlowsUnderAVehicle()
    {
        using HostRun game = Battle();
        GameObject pz38 = Vehicle("tank01", 0, 1.5f);
        pz38.GetComponentInChildren<Pz38_Canon_scrpt>().enabled = false;
        // as a support crate drops it
        GameObject mine = Object.Instantiate(Controller.mine, new Vector3(0, -0.8f, 0), Quaternion.identity);
        game.Do("wait 4");
        Assert.Equal(0, Controller.minesCounter);
        Assert.False(mine.GetComponent<Collider2D>().enabled);
        game.Do("wait 2.5");
        // The mine is armed between 4 s and 6.5 s: the counter becomes 1 and the blinking child
        // shows.
        Assert.Equal(1, Controller.minesCounter);
        Assert.True(mine.transform.Find("Mine Blinks").gameObject.activeSelf);
        pz38.GetComponent<Pz38_Main_scrpt>().tankSpeed = 0.35f;
        // With speed set, the vehicle drives down onto the mine; the loop waits up to 20 s for the
        // mine to be destroyed.
        for (int i = 0; i < 20 && mine != null; i++) game.Do("wait 1");
        Assert.True(mine == null);
        Assert.True(pz38.GetComponent<Pz38_Main_scrpt>().hit);
    }

    [Fact]
    public void EachBattleDressesTheFieldAndShelledBuildingsLowerTheBonusPaidAtThePartsEnd()
    {
        using HostRun game = new HostRun();
        game.BuyInShop("additionalarmor");
        // Battle 4 uses effect set 01 again, so five battles map to four effect prefabs.
        string[] effects = { "01", "02", "03", "04", "01" };
        for (int b = 0; b < 5; b++)
        {
            // Each battle index is stored, the scene is reloaded, and the railroad, ground and
            // effect clones named after that index must all exist.
            string field = game.Do($"prefs battle {b}", "load WavesOT_Mission", $"show Railroad {b}(Clone)", $"show Battleground {b}(Clone)",
                $"show Battlefield {effects[b]} Effects(Clone)");
            Assert.DoesNotContain("No object", field);
        }
        game.Do("wait 1.5");
        Blast(game, ShellBlast, GameObject.Find("Building 2 Part1").transform.position);
        Blast(game, ShellBlast, GameObject.Find("Building 2 Part2").transform.position);
        // The last field loaded is battle 4; two shells turn Part1 into a ruin and remove Part2,
        // which lowers the bonus to 85%.
        Assert.True(GameObject.Find("Building 2 Part1 Ruin") != null && GameObject.Find("Building 2 Part2") == null);
        Assert.Contains("Bonus Text: BONUS 85%", game.Do("show EnvirobonusIndicator"));

        // the first wave's first part ends when its vehicles are beaten: 1 x 2 x 85 points are paid
        string paid = "";
        // paid starts empty, so Defend runs at least once; the loop reads the info text after each
        // step and stops after 300 s of game time.
        for (float end = Time.time + 300; Time.time < end && !paid.Contains("Saved Environment Bonus"); paid = game.Do("show Battlefield Info"))
            Defend(game);
        Assert.Contains("Saved Environment Bonus | +170", paid);
        int before = Controller.score;
        game.Do("wait 10");
        // At least 150 points must reach the score within 10 s of the message; the failure text
        // shows both values.
        Assert.True(Controller.score >= before + 150, before + " " + Controller.score);
    }

    /// <summary>One step of a player's defence: the circle on the lowest vehicle, a shot when the cross is on it.</summary>
    static void Defend(HostRun game)
    {
        // Vehicles at y 4 or above are ignored, and the lowest one left is the target; with none,
        // the step just waits.
        GameObject target = GameObject.FindGameObjectsWithTag("Tank").Where(t => t.transform.position.y < 4).OrderBy(t => t.transform.position.y).FirstOrDefault();
        if (target == null) { game.Do("wait 0.5"); return; }
        Vector3 p = target.transform.position, cross = GameObject.FindWithTag("crosshair_cross").transform.position;
        // The tap is clamped to ±2.4 on each axis; the cross position was read before this tap, so
        // the shot uses where the cross already was.
        game.Do($"tap {F(Mathf.Clamp(p.x, -2.4f, 2.4f))} {F(Mathf.Clamp(p.y, -2.4f, 2.4f))}");
        // Fires only when the cross is within 0.25 across and 0.35 up or down of the target.
        if (Mathf.Abs(cross.x - p.x) < 0.25f && Mathf.Abs(cross.y - p.y) < 0.35f) game.Do("tap 0 -3.6");
        game.Do("wait 0.2");
    }

    [Fact]
    public void PauseStopsTheBattleAndTheMenuResumesRestartsOrQuitsWithTheTotals()
    {
        using HostRun game = Battle(("Dogtags", 5), ("TotalScore", 100), ("TotalDestroyed", 7), ("GBHighScore", 3), ("GBMostDestroyed", 4));
        Blast(game, ShellBlast, Zone(Vehicle("tank01", 0, 1), "AmmorackHit"));
        game.Do("wait 10");
        GameObject pz38 = Vehicle("tank01", 0, 2, 0.35f);
        Assert.Equal(1, Controller.tanksDestroyed);
        int score = Controller.score;
        // The score must beat the stored best of 3, so the restart below replaces GBHighScore.
        Assert.True(score > 3, "" + score);

        // Escape pauses the game, so the fire tap is ignored: time stops, Ammo_75 stays 100, and
        // the menu moves to the origin.
        string paused = game.Do("key escape", "tap 0 -3.6", "show Pause Menu");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(100, game.Int("Ammo_75"));
        Assert.Contains("Pause Menu: active at (0.00, 0.00)", paused);
        float y = pz38.transform.position.y;
        // The vehicle must not move during 2 s of pause; the rewarded ad adds 4 Dogtags, so 5
        // becomes 9.
        game.Do("wait 2", "press Pause_Menu ShowAd rewardedVideoZone");
        Assert.Equal(y, pz38.transform.position.y);
        Assert.Equal(9, game.Int("Dogtags"));
        Assert.Contains("Dogtags: 9", game.Do("show HUD"));

        // After unpausing, the same tap fires, so Ammo_75 drops to 99, and the menu moves back to
        // (0, 20).
        game.Do("press Pause_Menu Unpause", "wait 0.1", "tap 0 -3.6");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(99, game.Int("Ammo_75"));
        Assert.Contains("Pause Menu: active at (0.00, 20.00)", game.Do("show Pause Menu"));

        // A restart costs 1 Dogtag, so 9 becomes 8; it resets the score and banks the battle into
        // the totals and the best score.
        game.Do("key escape", "press Pause_Menu RestartGameForDogtag", "wait 0.1");
        Assert.Equal(8, game.Int("Dogtags"));
        Assert.Equal(0, Controller.score);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(100 + score, game.Int("TotalScore"));
        Assert.Equal(score, game.Int("GBHighScore"));

        // Quitting adds nothing more to TotalScore because the restarted battle scored 0; the one
        // kill makes 7 + 1 = 8 destroyed, and the best of 4 stays.
        game.Do("key escape", "press Pause_Menu newGameButton Main_Menu");
        Assert.Contains("Scene: Main_Menu", game.Do("scene"));
        Assert.Equal(100 + score, game.Int("TotalScore"));
        Assert.Equal(8, game.Int("TotalDestroyed"));
        Assert.Equal(4, game.Int("GBMostDestroyed"));
    }

    [Fact]
    public void MedalsAreEarnedAnnouncedReportedAndShownInThePauseMenu()
    {
        using HostRun game = Battle(("Dogtags", 40), ("MedalProgress1", 995));
        Vehicle("tank01", 2, 6.5f);
        game.Do("press Airstrike_ico AirstrikeNow", "wait 0.5");
        // per-battle medal 1: call an airstrike
        Assert.Equal("100000000000000000000", game.Str("mdl_sngbatt"));
        Assert.True(GameObject.Find("Medal Single 01") != null && GameObject.Find("Medal Effect") != null);
        Assert.Equal(100.0, PlayGamesPlatform.Instance.Achievements["ACHIEVEMENT_SINGLE_01"]);
        game.Do("wait 3");
        Assert.Null(GameObject.Find("Medal Single 01"));

        // cumulative medal 1: 1000 points in total, counted across battles
        Controller.AddScore(4);
        // Progress starts at 995, so 4 points give 999 with no medal, and the next point reaches
        // 1000, earns the medal and resets progress to 0.
        Assert.Equal(999, game.Int("MedalProgress1"));
        Assert.Equal("000000000000000000000", game.Str("mdl_incrmtl"));
        Controller.AddScore(1);
        Assert.Equal("100000000000000000000", game.Str("mdl_incrmtl"));
        Assert.Equal(0, game.Int("MedalProgress1"));
        Assert.Equal(100.0, PlayGamesPlatform.Instance.Achievements["ACHIEVEMENT_INCREMENTAL_01"]);

        string pause = game.Do("key escape", "show Pause Menu");
        // The pause menu shows the 4 + 1 points added so far against the 200 the medal needs.
        Assert.Contains("Gain 200 pts in one Battle. | 5/200", pause);
        Assert.Contains("Destroy 30 vehicles in Total. | 0/30", pause);
        // Earned medal icons show only while the pause menu is open.
        Assert.True(GameObject.Find("Medal Single 01") != null);
        Assert.Null(GameObject.Find("Medal Single 02"));
        game.Do("press Pause_Menu Unpause", "wait 0.1");
        Assert.Null(GameObject.Find("Medal Single 01"));
        // Play Games keeps them when the menu sets it up again
        string shown = game.Do("key escape", "press Pause_Menu newGameButton Main_Menu", "wait 1", "press PlayGames ShowAchievementsUI");
        Assert.Contains("ACHIEVEMENT_SINGLE_01: 100", shown);
        Assert.Contains("ACHIEVEMENT_INCREMENTAL_01: 100", shown);
    }

    [Fact]
    public void ACrateGivesMoreForAStrongerVehicleAndTwiceForARareOneAndAShellOrAVehicleDestroysIt()
    {
        using HostRun game = Battle(("Dogtags", 0));
        Vehicle("tank01", 2, 6.5f);
        // Pz38 common: 1 Dogtag, 2 HE, 10 AP or 1 flame; Tiger rare: twelve times that
        foreach ((string vehicle, string rarity, int times) in new[] { ("Pz38", "common", 1), ("Tiger", "rare", 12), ("Pz4", "common", 3) })
            for (int i = 0; i < 6; i++)
            {
                int[] before = { game.Int("Dogtags"), game.Int("Ammo_HE"), game.Int("Ammo_AP"), game.Int("Ammo_FT") };
                Controller.ChooseBonus(vehicle, rarity, Vector3.zero);
                int[] gain = { game.Int("Dogtags") - before[0], game.Int("Ammo_HE") - before[1], game.Int("Ammo_AP") - before[2], game.Int("Ammo_FT") - before[3] };
                Assert.Equal(1, gain.Count(g => g != 0));
                Assert.Contains(gain.Sum(), new[] { times, 2 * times, 10 * times });
            }
        Assert.Equal(18, Controller.bonusCratesIG);
        game.Do("wait 0.1");
        // AudioSource.Played records each sound played, so the Dogtag pickup can be checked by
        // name.
        Assert.Contains("Dogtag Signal#0", AudioSource.Played);

        GameObject green = GameObject.FindWithTag("tankconstructor").GetComponent<Create_tank_sc>().tank01.GetComponent<Pz38_Main_scrpt>().greenCrate;
        // The green crate prefab of tank01 is dropped by hand; a shell at the same point must
        // destroy it and post the message.
        GameObject shot = Object.Instantiate(green, new Vector3(1.5f, 1.5f, 0), Quaternion.identity);
        game.Do("wait 0.1");
        Blast(game, ShellBlast, new Vector3(1.5f, 1.5f, 0));
        Assert.True(shot == null);
        Assert.Contains("Bonus Crate Destroyed!", game.Do("show Battlefield Info"));
        GameObject pz38 = Vehicle("tank01", -1.5f, 2.5f, 0.35f);
        pz38.GetComponentInChildren<Pz38_Canon_scrpt>().enabled = false;
        // The crate is placed at the vehicle's x, so the moving vehicle drives over it and
        // destroys it, and neither crate counter changes.
        GameObject support = Object.Instantiate(Controller.supportCrate, new Vector3(pz38.transform.position.x, 1.5f, 0), Quaternion.identity);
        for (int i = 0; i < 20 && support != null; i++) game.Do("wait 1");
        Assert.True(support == null);
        Assert.Equal(18, Controller.bonusCratesIG);
        Assert.Equal(0, Controller.supportCratesIG);
    }

    [Fact]
    public void SupportCostsFallWithRankAndEachRepairCostsMore()
    {
        // rank 0 (private), 5 (first sergeant), 10 (major), 17 (general of the army): airstrike, repair, trap
        foreach ((int total, string costs) in new[] { (0, "-6 -10 -4"), (15000, "-4 -8 -3"), (60000, "-2 -6 -2"), (200000, "-2 -5 -1") })
        {
            using HostRun game = Battle(("TotalScore", total), ("Dogtags", 100));
            string shown = game.Do("show Support Calls");
            // Costs are read in the order they are shown; at rank 5 these are 4, 8 and 3.
            Assert.Equal(costs, string.Join(" ", Regex.Matches(shown, @"Cost: (-\d+)").Select(m => m.Groups[1].Value)));
            if (total != 15000) continue;
            // the next repair costs the rank's price plus (rank + 1) for each repair made
            game.Do("press 1HP_ico InteractableOff");
            // At rank 5 a repair costs 8, so 100 becomes 92, and the next one costs 8 + (5 + 1) ×
            // 1 = 14.
            Assert.Equal(92, game.Int("Dogtags"));
            Assert.Contains("Cost: -14", game.Do("show 1HP_ico"));
        }
    }

    [Fact]
    public void ASupportCrateRefillsAButtonCallsAnHEBarrageOrDropsAMine()
    {
        using HostRun game = Battle(("Dogtags", 100));
        Vehicle("tank01", 2, 6.5f);
        game.Do("press Airstrike_ico AirstrikeNow", "press 1HP_ico InteractableOff", "press Traps_ico PlaceTrap");
        string[] buttons = { "Airstrike_ico", "1HP_ico", "Traps_ico" };
        // All three calls are spent, so each button starts off before the support crates.
        Assert.All(buttons, b => Assert.False(GameObject.Find(b).GetComponent<UnityEngine.UI.Button>().interactable));
        bool barrage = false, mine = false;
        for (int i = 0; i < 40; i++)
        {
            // Forty crates at one point; the barrage and the mine are random, so the loop only
            // checks that each appeared at least once.
            Controller.ChooseSupport(new Vector3(1, 1, 0));
            barrage |= GameObject.Find("HEBarrage(Clone)") != null;
            mine |= GameObject.Find("Mine(Clone)") != null;
        }
        Assert.True(barrage && mine);
        Assert.Equal(40, Controller.supportCratesIG);
        game.Do("wait 0.1");
        // Played must include all four signals, so each refill and the barrage played its sound.
        Assert.Subset(AudioSource.Played.ToHashSet(), new[] { "Airstrike Signal#0", "HP Signal#0", "Trap Signal#0", "HE Signal#0" }.ToHashSet());
        foreach (string b in buttons)
        {
            Assert.True(GameObject.Find(b).GetComponent<UnityEngine.UI.Button>().interactable);
            Assert.Equal(1f, GameObject.Find(b).GetComponent<UnityEngine.UI.Image>().fillAmount);
        }
    }

    [Fact]
    public void AUsedSupportButtonFillsAgainWithTheRanksKillsOrPointsAndAnOffOneStaysOff()
    {
        using HostRun game = Battle(("Dogtags", 100));
        Vehicle("tank01", 2, 6.5f);
        game.Do("press Airstrike_ico AirstrikeNow", "press 1HP_ico InteractableOff");
        UnityEngine.UI.Button air = GameObject.Find("Airstrike_ico").GetComponent<UnityEngine.UI.Button>();
        UnityEngine.UI.Button repair = GameObject.Find("1HP_ico").GetComponent<UnityEngine.UI.Button>();
        UnityEngine.UI.Button trap = GameObject.Find("Traps_ico").GetComponent<UnityEngine.UI.Button>();
        // The trap button is switched off by hand to check that filling never turns it back on.
        trap.interactable = false;
        // a private's airstrike fills after 8 kills, the repair after 500 points
        for (int i = 0; i < 7; i++) Controller.TanksDestroyed("Pz38", "DetCol", new System.Collections.Generic.List<string>());
        Assert.False(air.interactable);
        // Seven of eight kills give a fill of 0.875, compared to 3 decimal places.
        Assert.Equal(7f / 8, air.GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
        Controller.TanksDestroyed("Pz38", "DetCol", new System.Collections.Generic.List<string>());
        Assert.True(air.interactable);
        Controller.AddScore(499);
        Assert.False(repair.interactable);
        Controller.AddScore(1);
        Assert.True(repair.interactable);
        Assert.False(trap.interactable);
    }

    [Fact]
    public void TooFewDogtagsShowTheWarningAndSpendNothing()
    {
        using HostRun game = Battle(("Dogtags", 3));
        foreach (string button in new[] { "Airstrike_ico", "1HP_ico", "Traps_ico" })
        {
            string method = button == "Airstrike_ico" ? "AirstrikeNow" : button == "1HP_ico" ? "InteractableOff" : "PlaceTrap";
            game.Do($"press {button} {method}");
            Vector3 at = GameObject.Find(button).transform.position;
            // The warning moves to the pressed button's x and y at z 5, and the button stays
            // usable.
            Assert.Equal(new Vector3(at.x, at.y, 5), GameObject.Find("No Dogtags").transform.position);
            Assert.True(GameObject.Find(button).GetComponent<UnityEngine.UI.Button>().interactable);
        }
        Assert.Equal(3, game.Int("Dogtags"));
        Assert.Contains("Hitpoints: 2", game.Do("show HUD"));
        Assert.Null(GameObject.Find("TankTrap(Clone)"));
        // After 2 s the warning is back at its resting place at (0, 20).
        Assert.Contains("No Dogtags: active at (0.00, 20.00)", game.Do("wait 2", "show No Dogtags"));
    }

    [Fact]
    public void PerBattleMedalsFollowTheCurrentSetAndABurningVehicleCountsOnce()
    {
        // three medals earned: the set is medals 4 (500 points), 5 (3 traps) and 6 (part 2 of wave 1 survived)
        using HostRun game = Battle(("mdl_sngbatt", "111000000000000000000"));
        Controller.AddScore(499);
        Controller.CountTraps();
        Controller.CountTraps();
        // 499 points and two traps fall short of medals 4 and 5, so the string does not change.
        Assert.Equal("111000000000000000000", game.Str("mdl_sngbatt"));
        Controller.AddScore(1);
        Controller.CountTraps();
        // The 500th point and the third trap fill the fourth and fifth characters.
        Assert.Equal("111110000000000000000", game.Str("mdl_sngbatt"));
        // medal 17 (20 vehicles burnt) is not in the set, but its counter counts each burnt vehicle once
        GameObject pz38 = Vehicle("tank01", 0, 1);
        // The flamethrower's flame lands on the motor zone; after 5 s the vehicle died in flames,
        // and the burn counter is 1.
        Blast(game, GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().playerFlamethrower.GetComponent<Flamethrower>().flame.GetComponent<Flame_Holder>().justFlame, Zone(pz38, "MotorHit"));
        game.Do("wait 5");
        Assert.True(pz38.GetComponent<Pz38_Main_scrpt>().deathInFlames);
        Assert.Equal(1, Controller.flamesdeathCounter);
    }

    [Fact]
    public void ABattleIsBankedOnceAndTheBestBattleIsKept()
    {
        using HostRun game = Battle(("TotalScore", 50), ("GBHighScore", 300), ("GBMostDestroyed", 2));
        Controller.AddScore(120);
        Controller.tanksDestroyed = 3;
        Controller.PauseQuitTotals();
        // Both banking calls run, but the battle counts once: TotalScore is 50 + 120 = 170, the
        // best of 300 stays because 120 is lower, and 3 destroyed replaces 2.
        Controller.Totals();
        Assert.Equal(170, game.Int("TotalScore"));
        Assert.Equal(3, game.Int("TotalDestroyed"));
        Assert.Equal(300, game.Int("GBHighScore"));
        Assert.Equal(3, game.Int("GBMostDestroyed"));
    }
}
