// The Campaign_Mission scene and the missions of Operation First Fire (Op01M01 ... Op01M12): the battle scene
// (BattleScene.Build) with each mission's own parts added. Only what the mission scripts read is wired.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Build;

static class MissionScenes
{
    static readonly Assembly Game = typeof(GameController).Assembly;

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text t = Build.Text(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>The battle, its wave spawner on only where asked, and a victory menu waiting above the screen.</summary>
    public static GameController Battle(bool waves)
    {
        BattleScene.Build();
        GameController g = GameObject.Find("Game Controller").GetComponent<GameController>();
        GameObject.Find("Tank Constructor").GetComponent<Create_tank_sc>().enabled = waves;
        if (g.victoryMenu == null)
        {
            g.victoryMenu = Build.Obj("Victory Menu", null, null, 0, 20);
            g.victoryMenu.AddComponent<PauseMenu_scrpt>();
        }
        return g;
    }

    // ---- Campaign_Mission ----

    /// <summary>Campaign mission 1: one Pz38 (the cmission01 prefab), won when no vehicle is left.</summary>
    public static void Campaign()
    {
        GameController g = Battle(false);
        GameObject manager = Build.Obj("Campaign Manager");
        Campaign_Manager cm = manager.AddComponent<Campaign_Manager>();
        cm.gameController = g;
        cm.pauseMenu = g.pauseMenu;
        cm.pmTitle = Label("Title", g.pauseMenu); cm.pmBrief = Label("Brief", g.pauseMenu); cm.pmGoal = Label("Goal", g.pauseMenu);
        cm.GOMenu = g.gameOverMenu;
        cm.gomLose = Label("Lose", g.gameOverMenu); cm.gomTitle = Label("Title", g.gameOverMenu);
        cm.gomBrief = Label("Brief", g.gameOverMenu); cm.gomGoal = Label("Goal", g.gameOverMenu);
        cm.victoryMenu = g.victoryMenu;
        cm.vmVictory = Label("Victory", g.victoryMenu); cm.vmTitle = Label("Title", g.victoryMenu);
        cm.vmBrief = Label("Brief", g.victoryMenu); cm.vmGoal = Label("Goal", g.victoryMenu);
        cm.bonusBox = Build.Hidden("Bonus Box", g.victoryMenu);
        cm.bonusText = Label("Bonus Text", cm.bonusBox);
        cm.simpleStar = Build.Hidden("Simple Star", g.victoryMenu);
        cm.doubleStar = Build.Hidden("Double Star", g.victoryMenu);
        manager.AddComponent<Campaign_Menu_Manager>();

        GameObject mission = Build.Prefab("cmission01");
        mission.AddComponent<CmpMissionManager01>();
        GameObject pz38 = BattleScene.Vehicle("Pz38", 0.35f, false, BattleScene.MakeKit());
        UnityEngine.Object.Instantiate(pz38, mission.transform).transform.localPosition = new Vector3(0, 5, 0);
        cm.cmission01 = mission;
    }

    // ---- Operation First Fire ----

    /// <summary>The English goals of each mission (the scene's labels; Text_Manager_Op01MNN puts the Czech ones):
    /// pauText2 the goal, pauText3 perfect, pauText4 average, pauText5 poor.</summary>
    static readonly string[][] Goals =
    {
        new[] { "Avoid ten tank shells.\nYou cannot shoot in this mission.\nLearn to dodge and take cover.",
            "Stay alive without damage.\nRemove the tank traps somehow.", "Stay alive without damage." },
        new[] { "Mark the impact point of your shells.\nConfirm the shot by tapping the railroad.\nFinish off four damaged tanks.",
            "Stay alive without damage.\nHit every tank in the ammo rack.", "Stay alive without damage.\nHit a tank's ammo rack at least once." },
        new[] { "Destroy a platoon of tanks.", "Stay alive without damage.\nStop 4 vehicles with HE ammo.", "Stay alive without damage." },
        new[] { "Destroy 10 tanks by airstrike.\nYou will need Dogtags.",
            "Stay alive without damage.\nCollect at least 5 support crates.", "Stay alive.\nCollect at least 5 support crates." },
        new[] { "Destroy 2 tanks with mines.",
            "Stay alive without damage.\nCollect at least 8 support crates.", "Stay alive.\nCollect at least 6 support crates." },
        new[] { "Place 10 tank traps.\nYou will need Dogtags.", "Stay alive without damage.\nDestroy at least 50 tanks.", "Stay alive without damage." },
        new[] { "Destroy a big platoon of tanks.", "Stay alive without damage.\nDestroy 2 VK30.01(H) motors.", "Stay alive without damage." },
        new[] { "Hit 10 tanks in the ammo rack.", "Stay alive without damage.\nDestroy at least 60 tanks.", "Stay alive without damage." },
        new[] { "Destroy 10 tanks by airstrikes and stop 15 tanks with HE ammo.",
            "Stay alive without damage.\nCollect at least 15 bonus crates.", "Stay alive without damage." },
        new[] { "Destroy a platoon of tanks.",
            "Stay alive without damage.\nDestroy 10 tanks with AP ammo.", "Stay alive and destroy\n6 tanks with AP ammo." },
        new[] { "Destroy lots of tanks!",
            "Stay alive without damage.\nCollect at least 10 support crates.", "Stay alive and collect\nat least 5 support crates." },
        new[] { "Destroy 10 Tigers by hitting the motor!", "Stay alive without damage.\nDestroy at least 10 tanks with the flamethrower.",
            "Stay alive and destroy\nat least 5 tanks with the flamethrower." },
    };

    /// <summary>The battle with the mission's Text_Manager_Op01MNN: the victory, failure and pause-menu goal texts.</summary>
    static GameController Mission(int number, bool waves)
    {
        GameController g = Battle(waves);
        string id = "Op01M" + number.ToString("00");
        Component texts = Build.Obj("Text Manager").AddComponent(Game.GetType("Text_Manager_" + id, true));
        Set(texts, "vicText1", Label("Victory Text", g.victoryMenu, "VICTORY!"));
        Set(texts, "goText1", Label("Failure Text", g.gameOverMenu, "FAILURE"));
        GameObject goals = Build.Obj("Mission Goals", g.pauseMenu);
        Set(texts, "pauText1", Label("Mission", goals, "Operation FIRST FIRE - Mission " + number));
        string[] goal = Goals[number - 1];
        Set(texts, "pauText2", Label("Goal", goals, goal[0]));
        Set(texts, "pauText3", Label("Perfect", goals, goal[1]));
        Set(texts, "pauText4", Label("Average", goals, goal[2]));
        Set(texts, "pauText5", Label("Poor", goals, "Stay alive!"));
        return g;
    }

    /// <summary>Mission 1: the gun is jammed; one Pz4 with ten shells, and tank traps to hide behind.</summary>
    public static void Op01M01()
    {
        GameController g = Mission(1, false);
        Build.Obj("Op01M01 Controler").AddComponent<Op01M01Controler_scrpt>();
        g.tankAmmoText = Label("Tank Ammo", GameObject.Find("HUD"));
        BattleScene.Kit k = BattleScene.MakeKit();
        GameObject pz4 = BattleScene.Vehicle("Pz4_Op01M01", 0.3f, false, k);
        pz4.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().ammoOp01M01 = 10;
        UnityEngine.Object.Instantiate(pz4, new Vector3(0, 5.5f, 0), Quaternion.identity);
        foreach (float x in new[] { -2f, 2f })
        {
            GameObject trap = Build.Obj("Tank Trap", null, "Trap", x, -2.6f);
            Build.Box(trap, 1f, 0.3f);
            trap.AddComponent<TankTrapStatic_scrpt>().destructionSparks = k.effect;
        }
    }

    /// <summary>Mission 2: four tanks stand damaged by the opening HE barrage (HE_Shell_Op01M02, one shell each).</summary>
    public static void Op01M02()
    {
        Mission(2, false);
        BattleScene.Kit k = BattleScene.MakeKit();
        GameObject heBlast = Build.Obj("HEBlast", null, "HEShell");
        Build.Circle(heBlast, 0.1f);
        heBlast.AddComponent<Short_Particle_kill_sc>();
        heBlast = Engine.MakeAsset(heBlast);
        string[] families = { "Pz38", "Pz3", "Pz38", "Pz3" };
        for (int i = 0; i < 4; i++)
        {
            GameObject tank = UnityEngine.Object.Instantiate(BattleScene.Vehicle(families[i], 0.3f, false, k),
                new Vector3(-2.4f + 1.6f * i, 2.5f + (i % 2) * 0.8f, 0), Quaternion.identity);
            Set(Array.Find(tank.GetComponents<MonoBehaviour>(), m => m.GetType().Name == families[i] + "_Main_scrpt"), "tankOnMove", false);
            GameObject shell = Build.Obj("HE_Shell_Op01M02", null, null, tank.transform.position.x, 7);
            HE_Shell_Op01M02 he = shell.AddComponent<HE_Shell_Op01M02>();
            he.impactObject = tank; he.Detonation = heBlast; he.blinkingFlare = k.effect;
        }
    }

    /// <summary>The battle's tanks handed to a mission's own spawner (tank01 ... tank06, and the SdKfz222 armoured car
    /// on tank07), swapped where the mission needs another vehicle on a slot that its table draws often.</summary>
    static void Spawner(string type, int swapA = 0, int swapB = 0)
    {
        GameObject constructor = GameObject.Find("Tank Constructor");
        Create_tank_sc waves = constructor.GetComponent<Create_tank_sc>();
        Component spawner = constructor.AddComponent(Game.GetType(type, true));
        GameObject sdKfz222 = BattleScene.Vehicle("SdKfz222", 0.5f, false, BattleScene.MakeKit());
        for (int i = 1; i <= 7; i++)
        {
            int from = i == swapA ? swapB : i == swapB ? swapA : i;
            Set(spawner, "tank0" + i, from == 7 ? sdKfz222 : typeof(Create_tank_sc).GetField("tank0" + from).GetValue(waves));
        }
    }

    public static void Op01M03() { Mission(3, false); Spawner("Create_tank_Op01M03_scrpt"); }
    public static void Op01M04() => Mission(4, true);
    public static void Op01M05() => Mission(5, true);
    public static void Op01M06() { Mission(6, false); Spawner("Create_tank_Op01M06_scrpt"); }
    // the VK30.01(H) whose motors the perfect grade counts on the slot that the table draws
    public static void Op01M07() { Mission(7, false); Spawner("Create_tank_Op01M07_scrpt", 4, 5); }
    public static void Op01M08() { Mission(8, false); Spawner("Create_tank_Op01M08_scrpt"); }
    public static void Op01M09() => Mission(9, true);
    public static void Op01M10() { Mission(10, false); Spawner("Create_tank_Op01M10_scrpt"); }
    public static void Op01M11() { Mission(11, false); Spawner("Create_tank_Op01M11_scrpt"); }
    // the Tigers of the goal on the slot that the table draws most
    public static void Op01M12() { Mission(12, false); Spawner("Create_tank_Op01M12_scrpt", 4, 6); }
}
