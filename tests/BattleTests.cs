// The jobs through the host in the WavesOT_Mission scene: waves, the train, the guns, hits, kills and score.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using static HostRun;

/// <summary>
/// Each test opens its own host through `using`, so it is disposed when the test ends, and reads
/// game state through the static `Controller` from `HostRun`.
/// </summary>
public class BattleTests
{
    /// <summary>Plays the defender for a while: puts the circle on the lowest vehicle and fires when the cross is on it.
    /// Returns the vehicle families seen meanwhile.</summary>
    static HashSet<string> Defend(HostRun game, float seconds)
    {
        // Names are stored with "(Clone)" removed, so many spawned copies of one prefab count as a
        // single family.
        HashSet<string> seen = new HashSet<string>();
        // The loop ends only once game time passes `end`, so it depends on the wait commands
        // inside it letting `Time.time` advance.
        for (float end = Time.time + seconds; Time.time < end;)
        {
            GameObject[] tanks = GameObject.FindGameObjectsWithTag("Tank");
            foreach (GameObject t in tanks) seen.Add(t.name.Replace("(Clone)", ""));
            // Only vehicles below height 4 are targeted, lowest first: with tanks at y 5, 3.5 and
            // 1.2, the one at 1.2 is chosen and the one at 5 is ignored.
            GameObject target = tanks.Where(t => t.transform.position.y < 4).OrderBy(t => t.transform.position.y).FirstOrDefault();
            // With nothing low enough to target, it waits half a second and looks again.
            if (target == null) { game.Do("wait 0.5"); continue; }
            Vector3 p = target.transform.position, cross = GameObject.FindWithTag("crosshair_cross").transform.position;
            // The tap is clamped to ±2.4 on both axes, so a vehicle at x 3.1 is aimed at x 2.4.
            game.Do($"tap {F(Mathf.Clamp(p.x, -2.4f, 2.4f))} {F(Mathf.Clamp(p.y, -2.4f, 2.4f))}");
            // The cross position was read before this tap, so a shot goes off only when the
            // earlier aim has brought the cross within 0.25 horizontally and 0.35 vertically of
            // the target.
            if (Mathf.Abs(cross.x - p.x) < 0.25f && Mathf.Abs(cross.y - p.y) < 0.35f) game.Do("tap 0 -3.6");
            game.Do("wait 0.2");
        }
        return seen;
    }

    /// <summary>A blast of one of the train's guns at a hit zone of the vehicle.</summary>
    static void Blast(HostRun game, GameObject blast, GameObject vehicle, string zone)
    {
        // `Find` looks for a child transform named by `zone`; the blast prefab is placed at that
        // child's position with no rotation.
        Object.Instantiate(blast, vehicle.transform.Find(zone).position, Quaternion.identity);
        // The short wait lets the blast act on the vehicle before the caller asserts anything.
        game.Do("wait 0.1");
    }

    /// <summary>
    /// Each access walks again from the TrainCanon object through its grenade prefab to that
    /// prefab's detonation effect.
    /// </summary>
    static GameObject ShellBlast => GameObject.Find("TrainCanon").GetComponent<CanonFire_sc>().Grenade.GetComponent<fire_shell_sc>().Detonation;

    [Fact]
    public void WavesOfVehiclesComeAndTheWaveTextChangesAsTheyAreBeaten()
    {
        using HostRun game = Battle();
        Assert.Contains("WaveText: Wave 1 Part 1", game.Do("show HUD"));
        // Four minutes of scripted defending must beat the first part of wave 1.
        HashSet<string> seen = Defend(game, 240);
        Assert.Contains("WaveText: Wave 1 Part 2", game.Do("show HUD"));
        // The message lists the families seen, so a failure shows which ones came.
        Assert.True(seen.Count >= 3, string.Join(",", seen));
        Assert.True(Controller.tanksDestroyed >= 10);
        Assert.True(Controller.waveCounter == 2);
    }

    [Fact]
    public void TheTrainDrivesToTheCircleAndEnemyShellsCostItsHitpoints()
    {
        using HostRun game = Battle();
        // After the tap at (-2, 1) and four seconds, the train sits below the tap on its rail at y
        // -3.6 and the cross is on the tap point.
        game.Do("tap -2 1", "wait 4");
        Assert.Contains("Armored Train: active at (-2.00, -3.60)", game.Do("show Armored Train"));
        Assert.Contains("across_kriz: active at (-2.00, 1.00)", game.Do("show across_kriz"));
        string hp = game.Do("show Hitpoints Counter");
        Assert.Contains("Hitpoints: 2", hp);
        Vehicle("tank03", -1, 1);
        // Polls once a second, for at most 30 seconds, until the counter no longer reads 2.
        for (int i = 0; i < 30 && hp.Contains("Hitpoints: 2"); i++) hp = game.Do("wait 1", "show Hitpoints Counter");
        Assert.Contains("Hitpoints: 1", hp);
    }

    [Fact]
    public void EachGunFiresAtTheCrosshairAndSpendsItsAmmo()
    {
        using HostRun game = Battle(("Ammo_HE", 1), ("Ammo_AP", 5), ("Ammo_FT", 2));
        game.Do("tap 0 -3.6");
        Assert.Equal(99, game.Int("Ammo_75"));
        // This opens the gun panel, picks HE and fires the one HE shell the test starts with.
        game.Do("press Hitpoints_Counter ChangeIcons", "press Hitpoints_Counter HEShells", "tap 0 -3.6");
        Assert.Equal("HEShells", Controller.activeGun);
        Assert.Equal(0, game.Int("Ammo_HE"));
        game.Do("press Hitpoints_Counter ArmorPiercing", "tap 0 -3.6");
        Assert.Equal(4, game.Int("Ammo_AP"));
        game.Do("press Hitpoints_Counter Flamethrower", "tap 0 -3.6", "wait 1");
        Assert.Equal(1, game.Int("Ammo_FT"));
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Flames"));
        Assert.Equal(4, Controller.CountAllAmmo());
        // Six seconds later HE is picked again with no shells left, and the battlefield text
        // reports it.
        game.Do("wait 6", "press Hitpoints_Counter HEShells", "tap 0 -3.6");
        Assert.Contains("Out of HE ammo!", game.Do("show Battlefield Info"));
    }

    [Fact]
    public void AShotOnTheAmmoRackKillsTheVehicleWhichBurnsLeavesAWreckAndScores()
    {
        using HostRun game = Battle();
        GameObject pz4 = Vehicle("tank03", 0, 1);
        game.Do("wait 0.1");
        Vector3 rack = pz4.transform.Find("AmmorackHit").position;
        // The circle goes to the ammo rack's height, five seconds let the cross arrive, and then
        // the shot is fired.
        game.Do($"tap 0 {F(rack.y)}", "wait 5", "tap 0 -3.6", "wait 1.5");
        Assert.Contains("Score: 20", game.Do("show HUD"));
        Assert.True(pz4.GetComponent<Pz4_Main_scrpt>().hit);
        // The burning vehicle is not yet counted as destroyed; the count rises only once it is
        // gone.
        Assert.Equal(0, Controller.tanksDestroyed);
        // flames on the burning vehicle pay no flame bonus and count no vehicle burnt
        Blast(game, GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().playerFlamethrower.GetComponent<Flamethrower>().flame.GetComponent<Flame_Holder>().justFlame, pz4, "MotorHit");
        Assert.Contains("Score: 20", game.Do("show HUD"));
        Assert.Equal(0, Controller.flamesdeathCounter);
        game.Do("wait 9");
        // Unity's overloaded `==` treats a destroyed object as null.
        Assert.True(pz4 == null);
        Assert.Equal(1, Controller.tanksDestroyed);
        Assert.NotNull(GameObject.Find("Wreck(Clone)"));
    }

    [Fact]
    public void TheSpawnersSuicideVehicleIsABlitzThatAShellKills()
    {
        using HostRun game = new HostRun(("Tutorial", 1));
        game.Do("press MainMenuManager ChangeMenu battles", "press Battle_1");
        GameObject blitz = Vehicle("tank07", 0, 1);
        Assert.Equal("Blitz(Clone)", blitz.name);
        game.Do($"tap 0 {F(blitz.transform.Find("AmmorackHit").position.y)}", "wait 5", "tap 0 -3.6", "wait 9");
        Assert.True(blitz == null);
        Assert.Equal(1, Controller.tanksDestroyed);
        Assert.True(Controller.score >= 50);
    }

    [Fact]
    public void HitZonesCostTheirOwnHitpointsAndPoints()
    {
        using HostRun game = Battle();
        GameObject pz4 = Vehicle("tank03", 0, 1);
        Pz4_Main_scrpt main = pz4.GetComponent<Pz4_Main_scrpt>();
        main.tankSpeed = 0.2f;
        game.Do("wait 0.1");
        Blast(game, ShellBlast, pz4, "HullHit");
        Assert.Equal(2, main.hullHP);
        // A hull hit is worth 6 points; the two track hits below add 10 more, making 16.
        Assert.Equal(6, Controller.score);
        Blast(game, ShellBlast, pz4, "LeftTrackHit");
        game.Do("wait 0.5");
        Blast(game, ShellBlast, pz4, "LeftTrackHit");
        Assert.Equal(0, main.leftTrackHP);
        Assert.Equal(0f, main.tankSpeed);
        Assert.Equal(16, Controller.score);
        game.Do("wait 10");
        // Ten seconds later the vehicle is neither burning nor removed: hull and track damage
        // alone did not kill it.
        Assert.False(main.hit);
        Assert.True(pz4 != null);

        GameObject he = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().playerHECanon.GetComponent<HECanon>()
            .Grenade.GetComponent<HEShellSmall>().effectDetonation;
        Blast(game, he, pz4, "RightTrackHit");
        Assert.Equal(1, main.rightTrackHP);
        Assert.False(main.tankOnMove);
        Assert.Equal(1, Controller.damagedByHESHell);
        // The HE hit stops the vehicle and is counted, but it adds no points, so the score stays
        // at 16.
        Assert.Equal(16, Controller.score);

        // HE on a Panther's turret stops it too, and a vehicle is counted once however often HE hits it
        GameObject panther = Vehicle("tank06", -1, 1, 1);
        Blast(game, he, panther, "TurretHit");
        Assert.False(panther.GetComponent<Panther_Main_scrpt>().tankOnMove);
        game.Do("wait 0.5");
        Blast(game, he, panther, "TurretHit");
        // Two vehicles hit by HE count 2, although HE struck three times.
        Assert.Equal(2, Controller.damagedByHESHell);
    }

    [Fact]
    public void TheTrainAtNoHitpointsEndsTheBattleAndBanksTheTotals()
    {
        using HostRun game = Battle(("TotalScore", 100), ("GBHighScore", 5));
        GameObject pz4 = Vehicle("tank03", 0, 1);
        game.Do("wait 0.1");
        Blast(game, ShellBlast, pz4, "HullHit");
        // A second vehicle is spawned right on the train's rail at (0, -3.6), and half a second
        // later the train has no hitpoints left.
        Object.Instantiate(GameObject.FindWithTag("tankconstructor").GetComponent<Create_tank_sc>().tank01, new Vector3(0, -3.6f, 0), Quaternion.identity);
        string shown = game.Do("wait 0.5", "show HUD", "show GameOver Menu");
        Assert.Contains("Hitpoints: 0", shown);
        Assert.Contains("GameOver Menu: active at (0.00, 0.00)", shown);
        Assert.True(Controller.stopTanks);
        // The banked totals are 100 + 6 = 106, and the battle score of 6 beats the stored high
        // score of 5.
        Assert.Equal(106, game.Int("TotalScore"));
        Assert.Equal(6, game.Int("GBHighScore"));
        // Once `stopTanks` is set, even a re-enabled constructor adds no vehicles over 20 seconds.
        GameObject.FindWithTag("tankconstructor").GetComponent<Create_tank_sc>().enabled = true;
        int before = GameObject.FindGameObjectsWithTag("Tank").Length;
        game.Do("wait 20");
        Assert.True(GameObject.FindGameObjectsWithTag("Tank").Length <= before);
    }
}
