// The job through the host: the prototype player tank against the "Experimental" enemy.
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayerTankTests
{
    /// <summary>
    /// Reads the first "at (x, y)" pair of a show reply with the invariant culture, so a dot
    /// decimal parses under any locale; a reply with no position leaves empty groups, and
    /// float.Parse throws on them.
    /// </summary>
    static Vector2 At(string shown)
    {
        Match m = Regex.Match(shown, @"at \((-?[\d.]+), (-?[\d.]+)\)");
        return new Vector2(float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Two decimals in the invariant culture, so a tapped aim can be compared as text with the
    /// cross position shown later.
    /// </summary>
    static string Num(float f) => f.ToString("0.00", CultureInfo.InvariantCulture);

    [Fact]
    public void TheTankDrivesAimsAndFiresAndDestroysTheExperimentalEnemy()
    {
        using HostRun game = new HostRun();
        game.Do("load PlayerTank_Prototype", "swipe 1 -2 -1 -2", "swipe 1 -2 -1 -2", "swipe 1 -2 -1 -2", "wait 3");
        Vector2 tank = At(game.Do("show Armored Train"));
        Assert.Equal(2.1f, tank.x, 2);
        Assert.True(At(game.Do("show Main Camera")).x > 0.5f);

        // the enemy stops, turns its turret to the player's tank and fires: the shell reaches the tank
        for (int s = 0; s < 40 && !AudioSource.Played.Contains("SoundsFX#4"); s++) game.Do("wait 1");
        Assert.Contains("SoundsFX#4", AudioSource.Played);

        // aim at the enemy's ammo rack where it will be when the shell lands, then tap the tank
        Vector2 first = At(game.Do("wait 1", "show Experimental"));
        Vector2 now = At(game.Do("wait 1", "show Experimental"));
        // Leads the target by 2.3 times its movement over one second: moving from (0, 3) to (0.2,
        // 3) gives an aim of (0.66, 3.12).
        Vector2 aim = now + (now - first) * 2.3f + new Vector2(0, 0.12f);
        game.Do($"tap {Num(aim.x)} {Num(aim.y)}", "wait 1.5");
        // Splitting on both brackets leaves the "x, y" pair as the second piece.
        Assert.Equal(Num(aim.x) + ", " + Num(aim.y), game.Do("show Crosshair - Cross").Split('(', ')')[1]);
        // A tap on the player's own tank fires.
        Assert.Contains("Reload(Clone): active", game.Do($"tap {Num(tank.x)} {Num(tank.y)}", "show Reload(Clone)"));
        // The kill cause is read from the wait's reply.
        Assert.Contains("ExperimentalammorackDetCol", game.Do("wait 1"));
        Assert.Contains("Score: 50", game.Do("show HUD"));

        Assert.Contains("No object: Experimental", game.Do("wait 7.5", "show Experimental"));
        Assert.Equal(1, GameObject.Find("Game Controller").GetComponent<GameController>().tanksDestroyed);
        Assert.Contains("Scene: Main_Menu", game.Do("key escape", "scene"));
    }

    [Fact]
    public void AHoldOnTheTankOrATapInOp01M01FiresNothing()
    {
        using HostRun game = new HostRun();
        Assert.Contains("No object: Shell(Clone)", game.Do("load PlayerTank_Prototype", "swipe 0 -3.58 0 -3.58", "show Shell(Clone)"));
        // Op01M01 now loads the prototype's layout under the mission's name, so this tap tests
        // only the rule tied to that name.
        Engine.Scenes["Op01M01"] = Engine.Scenes["PlayerTank_Prototype"];
        Assert.Contains("No object: Shell(Clone)", game.Do("load Op01M01", "tap 0 -3.58", "show Shell(Clone)"));
    }
}
