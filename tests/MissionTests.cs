// The jobs through the host: the campaign mission, the missions of Operation First Fire and the tutorial;
// then the mission rules (goal met, grades, unlocks).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MissionTests
{
    /// <summary>Where an object is on the screen, as `show` prints it.</summary>
    static Vector2 Where(HostRun game, string name)
    {
        Match m = Regex.Match(game.Do("show " + name), @"at \((-?[\d.]+), (-?[\d.]+)\)");
        Assert.True(m.Success, name + " is not in the scene");
        return new Vector2(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
    }

    /// <summary>Waits, as a player watching it, until the vehicle has come down to the height y.</summary>
    static Vector2 WaitUntilBelow(HostRun game, string name, float y)
    {
        for (int i = 0; i < 300; i++)
        {
            Vector2 at = Where(game, name);
            if (at.y <= y) return at;
            game.Do("wait 0.1");
        }
        throw new Exception(name + " never came down to " + y);
    }

    /// <summary>Aims the circle at (x, y), lets the cross get there and fires the 75 mm gun from the rails
    /// when the tank has come down far enough for the shell to meet it.</summary>
    static void ShootTankAt(HostRun game, float x, float y)
    {
        game.Do($"tap {x.ToString(CultureInfo.InvariantCulture)} {y.ToString(CultureInfo.InvariantCulture)}", "wait 5");
        WaitUntilBelow(game, "Pz38(Clone)", y + 0.3f);
        game.Do("tap 0 -3.6");
    }

    static readonly string[] Families = { "Pz38", "Pz3", "Pz4", "Tiger", "VK3001H", "Panther", "SdKfz222", "Blitz" };

    /// <summary>The vehicles on the field that are not yet burning.</summary>
    static List<Vector2> Vehicles() => Engine.AllObjects()
        .Where(o => Families.Any(f => o.name == f + "(Clone)"))
        .Where(o => o.GetComponents<MonoBehaviour>().First(m => m.GetType().Name.EndsWith("_Main_scrpt")) is MonoBehaviour main && !(bool)main.GetType().GetField("hit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(main))
        .Select(o => (Vector2)o.transform.position).ToList();

    /// <summary>Plays the gunner, as a player watching the field: aims the circle at the lowest vehicle and fires
    /// from the rails once the cross is on it, until the victory or the game-over menu shows. With support, the
    /// player also calls a ready airstrike on three vehicles in its path (or two that have stopped to fire), repairs
    /// the train when it is hit (two hitpoints unarmoured) and picks up the support crates with the circle. With AP,
    /// the gun fires up the cross's column: the player fires while the cross is under the vehicle.</summary>
    static string Gunner(HostRun game, float seconds, bool support = false, bool ap = false)
    {
        List<(Vector2 at, float until)> shotAt = new List<(Vector2, float)>();
        float lastShot = -10, end = Time.time + seconds;
        Vector2 aimed = new Vector2(99, 99);
        while (Time.time < end)
        {
            string menus = game.Do("show Victory Menu", "show GameOver Menu");
            if (menus.Contains("(0.00, 0.00)")) return menus;
            shotAt.RemoveAll(s => s.until < Time.time);
            List<Vector2> vehicles = Vehicles();
            int inPath = vehicles.Count(v => v.y > -1.5f && v.y < 6);
            if (support && (inPath >= 3 || vehicles.Count(v => v.y < 4) >= 2)) game.Do("press Airstrike_ico AirstrikeNow");
            if (support && !game.Do("show Hitpoints Counter").Contains("Hitpoints: 2")) game.Do("press 1HP_ico InteractableOff");
            Vector2? target = null;
            foreach (Vector2 at in vehicles)
                // a vehicle shot a moment ago may yet burn where it stands
                if (at.y > -2.6f && at.y < 5.5f && !shotAt.Exists(s => (s.at - at).magnitude < 0.3f) && (target == null || at.y < target.Value.y)) target = at;
            GameObject crate = support ? GameObject.Find("SupportCrate(Clone)") : null;
            if (crate != null && (target == null || target.Value.y > 1))
            {
                Vector2 c = crate.transform.position;
                if ((c - aimed).magnitude > 0.15f) { game.Do($"tap {HostRun.F(c.x)} {HostRun.F(c.y)}"); aimed = c; }
            }
            else if (target != null)
            {
                Vector2 t = target.Value, aim = new Vector2(t.x, Mathf.Max(t.y - 0.1f, -2.5f));
                if ((aim - aimed).magnitude > 0.15f) { game.Do($"tap {HostRun.F(aim.x)} {HostRun.F(aim.y)}"); aimed = aim; }
                Vector2 cross = Where(game, "across_kriz");
                if (Mathf.Abs(cross.x - t.x) < 0.12f && (ap || cross.y - t.y > -0.3f && cross.y - t.y < 0.05f) && Time.time > lastShot + (ap ? 0 : 3.1f))
                {
                    game.Do("tap 0 -3.6");
                    lastShot = Time.time;
                    if (!ap) shotAt.Add((t, Time.time + 10));
                }
            }
            game.Do("wait 0.1");
        }
        return "";
    }

    [Fact]
    public void CampaignMissionWonWithOneShotGivesTwoStarsAndOpensTheNextMission()
    {
        using HostRun game = new HostRun();
        Assert.Equal("10000", game.Str("cmpgn01"));
        Assert.Contains("Scene: Campaign_Mission", game.Do("press MainMenuManager ChangeMenu campaign", "press Campaign_Mission_1", "scene"));
        Assert.Contains("Title: CAMPAIGN - MISSION 1", game.Do("show Pause Menu"));
        Assert.Contains("Goal: Pz38 destroyed: 0", game.Do("key escape", "show Pause Menu"));
        game.Do("press Pause_Menu Unpause");
        ShootTankAt(game, 0, 2);
        string shown = game.Do("wait 12", "show Victory Menu");
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", shown);
        Assert.Contains("Victory: VICTORY!", shown);
        Assert.Contains("Goal: Pz38 destroyed: 1 | PRIMARY GOAL: DONE | SECONDARY GOAL: DONE", shown);
        Assert.Contains("Double Star: active", game.Do("show Double Star"));
        Assert.Equal("31000", game.Str("cmpgn01"));
        string map = game.Do("press Victory_Menu newGameButton Campaign", "wait 0.1", "show campaign");
        Assert.Contains("Double Star(Clone) (image)", map);
        Assert.Contains("Pin(Clone) (image)", map);
    }

    [Fact]
    public void CampaignMissionWonWithTwoShotsFailsTheSecondaryGoal()
    {
        using HostRun game = new HostRun();
        game.Do("load Campaign_Mission", "tap 0 0", "wait 3", "tap 0 -3.6");
        ShootTankAt(game, 0, 2);
        string shown = game.Do("wait 12", "show Victory Menu");
        Assert.Contains("SECONDARY GOAL: FAILED", shown);
        Assert.Contains("Simple Star: active", game.Do("show Simple Star"));
        Assert.Equal("21000", game.Str("cmpgn01"));
    }

    [Fact]
    public void CampaignMissionLostWhenTheTankReachesTheTrain()
    {
        using HostRun game = new HostRun();
        string shown = game.Do("load Campaign_Mission", "wait 40", "show GameOver Menu", "show Victory Menu");
        Assert.Contains("GameOver Menu: active at (0.00, 0.00)", shown);
        Assert.Contains("Lose: GAME OVER", shown);
        Assert.Contains("Title: CAMPAIGN - MISSION 1", shown);
        Assert.Contains("Victory Menu: active at (0.00, 20.00)", shown);
        Assert.Equal("10000", game.Str("cmpgn01"));
    }

    [Fact]
    public void Op01M01IsWonByOutlastingTheTanksTenShells()
    {
        using HostRun game = new HostRun();
        Assert.Contains("GUNS JAMMED!", game.Do("load Op01M01", "tap 0 -3.6", "show Battlefield Info"));
        Assert.Contains("Tank Ammo: 10", game.Do("show Tank Ammo"));
        // two shells into each trap, then the rest dodged by driving from side to side
        game.Do("tap 2 0", "wait 21", "tap -2 0", "wait 19");
        for (int i = 0; i < 6; i++) game.Do($"tap {(i % 2 == 0 ? 2.5 : -2.5).ToString(CultureInfo.InvariantCulture)} 0", "wait 7");
        string shown = game.Do("wait 6", "show Victory Menu", "show Hitpoints Counter");
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", shown);
        Assert.Contains("Hitpoints: 2", shown);
        Assert.Equal(4, game.Int("Op01M01"));
        Assert.Equal(1, game.Int("Op01M02"));
    }

    [Fact]
    public void TutorialPlayedThroughStoresTutorialDone()
    {
        // a new run of the program starts with the gun panel closed; an earlier test may have left it open
        firepower_changer.firepowerIcons = false;
        using HostRun game = new HostRun();
        // a first battle starts with the tutorial
        Assert.Contains("Scene: Tutorial", game.Do("press MainMenuManager ChangeMenu battles", "press Battle_1", "wait 1", "scene"));
        Assert.Contains("Tap the blinking fingerprint icon.", game.Do("show Tutorial Info"));
        Assert.Contains("Bonus Crate", game.Do("tap 1.5 0", "wait 6", "show Tutorial Info"));
        Assert.Contains("let's use some support", game.Do("tap -1.5 1", "wait 6", "show Tutorial Info"));
        Assert.Contains("you placed the Tank trap", game.Do("press Traps_ico PlaceTrap", "wait 2", "show Tutorial Info"));
        Assert.Contains("Tap the Flamethrower icon.", game.Do("press Hitpoints_Counter", "wait 1", "show Tutorial Info"));
        Assert.Contains("Switch to Standard 75mm", game.Do("press Flamethrower_ICO", "wait 1", "show Tutorial Info"));
        Assert.Contains("where the enemy waiting", game.Do("press Standard_Ammo", "wait 1", "show Tutorial Info"));
        Assert.Contains("you can confirm shot", game.Do("tap 1 2", "wait 8", "show Tutorial Info"));
        Assert.Contains("Enemy vehicle is set on fire", game.Do("tap 0 -3.6", "wait 6", "show Tutorial Info"));
        Assert.Contains("Now try fighting alone", game.Do("wait 7", "show Tutorial Info"));
        Assert.Equal(0, game.Int("Tutorial"));
        // the second tank drives in and stops to fire: aim where it stands
        game.Do("wait 8");
        Vector2 tank = Where(game, "Pz38(Clone)");
        game.Do($"tap {tank.x.ToString(CultureInfo.InvariantCulture)} {tank.y.ToString(CultureInfo.InvariantCulture)}", "wait 4", "tap 0 -3.6", "wait 12");
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", game.Do("show Victory Menu"));
        Assert.Equal(1, game.Int("Tutorial"));
        Assert.Contains("Scene: Main_Menu", game.Do("press Victory_Menu newGameButton Main_Menu", "scene"));
    }

    [Fact]
    public void Op01M03FromTheMissionsMenuIsWonByDestroyingAPlatoonAndItsGradeShowsOnTheMenu()
    {
        using HostRun game = new HostRun(("Op01M02", 3), ("Op01M03", 1));
        game.Do("press MainMenuManager ChangeMenu missions", "press Op01M03_Button");
        Assert.Contains("Scene: Op01M03", game.Do("scene"));
        Assert.Contains("Goal: Destroy a platoon of tanks.", game.Do("show Pause Menu"));
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", Gunner(game, 300, true));
        // no HE stops for the perfect grade: average if the train took no hit, else poor
        int grade = game.Int("Op01M03");
        Assert.InRange(grade, 2, 3);
        Assert.Equal(1, game.Int("Op01M04"));
        string menu = game.Do("press Victory_Menu newGameButton Secret_Operations_Menu", "wait 0.1", "show missions");
        Assert.Contains(grade == 3 ? "Op01M03_Average (image):" : "Op01M03_Poor (image):", menu);
        Assert.Contains("Op01M04_Unlocked (image):", menu);
    }

    [Fact]
    public void Op01M04IsWonByTenAirstrikeKillsAndOpensTheSecondBattle()
    {
        // a player of the seventh rank (an airstrike ready again after five kills, for 3 Dogtags) with Dogtags saved
        using HostRun game = new HostRun(("Op01M03", 3), ("Op01M04", 1), ("TotalScore", 30000), ("Dogtags", 150), ("Tutorial", 1));
        game.Do("press MainMenuManager ChangeMenu missions", "press Op01M04_Button");
        Assert.Contains("Goal: Destroy 10 tanks by airstrike. | You will need Dogtags.", game.Do("show Pause Menu"));
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", Gunner(game, 600, true));
        int grade = game.Int("Op01M04");
        Assert.InRange(grade, 2, 4);
        Assert.Equal(1, game.Int("Op01M05"));
        string state = new[] { "", "", "_Poor", "_Average", "_Perfect" }[grade];
        Assert.Contains("Op01M04" + state + " (image):", game.Do("press Victory_Menu newGameButton Secret_Operations_Menu", "wait 0.1", "show missions"));
        Assert.Contains("Battle 2 Locked: inactive", game.Do("press MainMenuManager ChangeMenu battles", "show Battle 2 Locked"));
        Assert.Contains("Scene: WavesOT_Mission", game.Do("press Battle_2", "wait 1", "scene"));
    }

    [Fact]
    public void AMissionIsLostWhenTheTrainIsDestroyed()
    {
        using HostRun game = new HostRun(("Op01M03", 1));
        string shown = game.Do("load Op01M03", "wait 60", "show GameOver Menu", "show Victory Menu");
        Assert.Contains("GameOver Menu: active at (0.00, 0.00)", shown);
        Assert.Contains("Failure Text: FAILURE", shown);
        Assert.Contains("Victory Menu: active at (0.00, 20.00)", shown);
        Assert.Equal(1, game.Int("Op01M03"));
        Assert.Equal(0, game.Int("Op01M04"));
    }

    [Fact]
    public void Op01M10IsWonByAPlatoonOfTenAndGradedByItsAPKills()
    {
        // a player of the seventh rank, whose AP gun fires every 0.2 s
        using HostRun game = new HostRun(("Op01M09", 3), ("Op01M10", 1), ("Ammo_AP", 400), ("TotalScore", 30000));
        // a draw of tanks that this scripted player wins (it wins about three in four)
        UnityEngine.Random.InitState(1);
        game.Do("press MainMenuManager ChangeMenu missions", "press Op01M10_Button");
        Assert.Contains("Goal: Destroy a platoon of tanks.", game.Do("show Pause Menu"));
        game.Do("press Hitpoints_Counter ChangeIcons", "press Hitpoints_Counter ArmorPiercing");
        Assert.Contains("Victory Menu: active at (0.00, 0.00)", Gunner(game, 600, ap: true));
        Assert.Equal(10, HostRun.Controller.tanksDestroyed);
        // every kill by AP: average, or perfect with the train undamaged
        Assert.InRange(game.Int("Op01M10"), 3, 4);
        Assert.Equal(1, game.Int("Op01M11"));
    }

    // ---- the mission rules, through the calls that the game's scripts make on the Game Controller ----

    static bool Won(HostRun game) => game.Do("wait 0.1", "show Victory Menu").Contains("Victory Menu: active at (0.00, 0.00)");

    [Theory]
    [InlineData("Op01M04", "Pz38", "Airstrike", "Pz38ammorackAirstrike", 10)]
    [InlineData("Op01M05", "Pz3", "mine", "Pz3hullmine", 2)]
    [InlineData("Op01M08", "Pz4", "DetCol", "Pz4ammorackDetCol", 10)]
    [InlineData("Op01M10", "Pz38", "AP20", "Pz38hullAP20", 10)]
    [InlineData("Op01M12", "Tiger", "DetCol", "TigermotorDetCol", 10)]
    public void AMissionIsWonByTheKillThatMeetsItsGoalAndNotByOthers(string mission, string vehicle, string by, string cause, int needed)
    {
        using HostRun game = new HostRun((mission, 1));
        game.Do("load " + mission);
        GameController g = HostRun.Controller;
        if (mission != "Op01M10")
        {
            // plain gun kills of other parts and vehicles do not count
            for (int i = 0; i < needed; i++) g.TanksDestroyed("Panther", "DetCol", new List<string> { "PantherhullDetCol" });
            Assert.False(Won(game));
        }
        for (int i = 1; i < needed; i++) g.TanksDestroyed(vehicle, by, new List<string> { cause });
        Assert.False(Won(game));
        g.TanksDestroyed(vehicle, by, new List<string> { cause });
        Assert.True(Won(game));
        Assert.InRange(game.Int(mission), 2, 4);
        Assert.Equal(1, game.Int("Op01M" + (int.Parse(mission.Substring(5)) + 1).ToString("00")));
    }

    [Theory]
    [InlineData(5, false, 4)]
    [InlineData(5, true, 3)]
    [InlineData(4, false, 2)]
    public void Op01M04IsGradedBySupportCratesAndDamage(int crates, bool hit, int grade)
    {
        using HostRun game = new HostRun(("Op01M04", 1));
        game.Do("load Op01M04", "wait 0.1");
        GameController g = HostRun.Controller;
        for (int i = 0; i < crates; i++) g.ChooseSupport(new Vector3(0, 1, 0));
        if (hit) g.UpdateHitpoints(--GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints);
        for (int i = 0; i < 10; i++) g.TanksDestroyed("Pz38", "Airstrike", new List<string> { "Pz38ammorackAirstrike" });
        Assert.True(Won(game));
        Assert.Equal(grade, game.Int("Op01M04"));
        string state = new[] { "", "", "_Poor", "_Average", "_Perfect" }[grade];
        Assert.Contains("Op01M04" + state + " (image):", game.Do("press Victory_Menu newGameButton Secret_Operations_Menu", "wait 0.1", "show missions"));
    }

    [Fact]
    public void Op01M01IsAverageWhileATankTrapStandsAndAGradeIsNeverLowered()
    {
        using HostRun game = new HostRun(("Op01M01", 1), ("Op01M02", 3));
        game.Do("load Op01M01", "wait 0.1");
        HostRun.Controller.MissionVictory("Op01M01");
        Assert.True(Won(game));
        Assert.Equal(3, game.Int("Op01M01"));
        Assert.Equal(3, game.Int("Op01M02"));
        game.Do("load Op01M01", "wait 0.1");
        HostRun.Controller.UpdateHitpoints(--GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints);
        HostRun.Controller.MissionVictory("Op01M01");
        Assert.True(Won(game));
        Assert.Equal(3, game.Int("Op01M01"));
    }
}
