// The WavesOT_Mission scene, second part: crates, support calls, battlefield dressing, buildings, pause menu and
// medals. Called by the battle builder once its train, HUD, guns and Game Controller exist; finds them by name.
using UnityEngine;
using UnityEngine.UI;
using static Build;
using static Build;

/// <summary>
/// Finishes the battle scene that BattleScene.Build began. It finds the objects that builder left
/// active by name, raises the SoundsFX bank to 23 sources, then adds, in order, the crate pieces,
/// the support panel, the battlefield dressing, two buildings and the medals. Everything is wired
/// through public fields: Build.Set for fields the scripts must have, direct assignment elsewhere.
/// The Obj, Prefab, Text and Hidden helpers come from Build, so positions given here are world
/// positions even for children.
/// </summary>
static class BattleSupport
{
    public static void Build(BattleScene.Kit k)
    {
        // GameObject.Find sees only active objects, so this must run after BattleScene.Build and
        // while these objects are still active.
        GameController g = GameObject.Find("Game Controller").GetComponent<GameController>();
        GameObject rank = GameObject.Find("RankClass");
        GameObject hud = GameObject.Find("HUD");
        GameObject soundsFX = GameObject.Find("SoundsFX");
        // the buildings play sound 22
        while (soundsFX.GetComponents<AudioSource>().Length < 23) soundsFX.AddComponent<AudioSource>();

        // Support needs the "-DT" objects made by the battle builder; Medals needs the Pause Menu.
        // Each step finds its own objects.
        Crates(k, g);
        Support(k, g, hud, rank);
        Battlefield(k);
        Buildings(k);
        Medals(g);
    }

    /// <summary>The vehicles' crates spin and their indicators drift; a paid support call drops a support crate.</summary>
    static void Crates(BattleScene.Kit k, GameController g)
    {
        // Both crate prefabs get the same green_crate_bonus script in addition to their own.
        k.greenCrate.AddComponent<green_crate_bonus>();
        k.redCrate.AddComponent<green_crate_bonus>();
        GameObject green = Prefab("GreenCrateIndicator");
        green.AddComponent<green_crate_inidicator>();
        GameObject red = Prefab("RedCrateIndicator");
        red.AddComponent<green_crate_inidicator>();
        Create_tank_sc spawner = GameObject.Find("Tank Constructor").GetComponent<Create_tank_sc>();
        // Every MonoBehaviour on each of the seven vehicle prefabs is searched, and the indicator
        // fields, which Vehicle had set to the effect, now get the two indicator prefabs; a
        // component without the field is skipped.
        foreach (GameObject tank in new[] { spawner.tank01, spawner.tank02, spawner.tank03, spawner.tank04, spawner.tank05, spawner.tank06, spawner.tank07 })
            foreach (MonoBehaviour main in tank.GetComponents<MonoBehaviour>())
            {
                main.GetType().GetField("greenCrateIndicator")?.SetValue(main, green);
                main.GetType().GetField("redCrateIndicator")?.SetValue(main, red);
            }

        // the rare-crate icon pulses only from a scale above 1
        GameObject.Find("Crate Signal").transform.localScale = new Vector3(1.5f, 1.5f, 1);

        // The support crate prefab uses the same 0.2 circle as the vehicles' crates; the Game
        // Controller holds it.
        GameObject support = Prefab("SupportCrate");
        Circle(support, 0.2f);
        support.AddComponent<support_crate>().detonation = k.effect;
        g.supportCrate = support;
    }

    /// <summary>The support panel: airstrike, repair and trap buttons with their costs, the HE icon,
    /// the icons' signals, the out-of-Dogtags warning, the HE barrage and the mine a support crate can give.</summary>
    static void Support(BattleScene.Kit k, GameController g, GameObject hud, GameObject rank)
    {
        GameObject panel = GameObject.Find("Support Calls");
        // The warning is a child of the HUD placed at world y = 20, off screen, with the pause and
        // game-over menus.
        GameObject warning = Obj("No Dogtags", hud, null, 0, 20);
        warning.AddComponent<OutOfDogtags_scrpt>();
        Text("Warning", warning).text = "NOT ENOUGH DOGTAGS!";

        // The blast is tagged Airstrike with a 1.0 circle and is made a prefab here, inside the
        // bombers' field.
        GameObject blast = Obj("AirstrikeBlast", null, "Airstrike");
        Circle(blast, 1f);
        blast.AddComponent<Short_Particle_kill_sc>();
        GameObject bombers = Prefab("Bombers");
        bombers.AddComponent<AirstrikeBombs>().detonations = Engine.MakeAsset(blast);
        Obj("B17 Shadow", bombers).AddComponent<B17Shadow>();
        // The three paid buttons sit at x = -1.5, -0.5 and 0.5 on the panel row, and each is
        // paired by name with its own "-DT" object.
        Airstrike air = SupportButton<Airstrike>("Airstrike_ico", panel, -1.5f, rank, warning, "-DT as");
        air.bombsOnWay = bombers;
        g.airstrikeButton = air.GetComponent<Button>();

        HP1 repair = SupportButton<HP1>("1HP_ico", panel, -0.5f, rank, warning, "-DT hp");
        repair.gameObject.AddComponent<AudioSource>();
        g.repairButton = repair.GetComponent<Button>();
        // HP1 looks the armour up by name when it starts, so the train's armour waits active.
        GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().armorUp.SetActive(true);

        // The trap prefab is tagged Trap, and its 0.6 × 0.2 box starts disabled.
        GameObject trap = Prefab("TankTrap", "Trap");
        Box(trap, 0.6f, 0.2f).enabled = false;
        TankTrapScript ts = trap.AddComponent<TankTrapScript>();
        ts.destructionSparks = ts.dustCloud = k.effect;
        TrapsButtonScript traps = SupportButton<TrapsButtonScript>("Traps_ico", panel, 0.5f, rank, warning, "-DT tr");
        traps.trapObject = trap;
        g.trapsButton = traps.GetComponent<Button>();
        g.rankClass = rank;
        // The HE icon at x = 1.5 is a plain object with no button, unlike the three paid calls.
        Obj("HE_ico", panel, null, 1.5f, -4.6f);

        // Each signal sits at its icon's x on the same row, y = -4.6.
        g.airstrikeSignal = Signal<AirstrikeIco_Signal_scrpt>("Airstrike Signal", hud, -1.5f, -4.6f);
        g.hpSignal = Signal<HPIco_Signal_scrpt>("HP Signal", hud, -0.5f, -4.6f);
        g.trapSignal = Signal<TrapIco_Signal_scrpt>("Trap Signal", hud, 0.5f, -4.6f);
        g.heSignal = Signal<HEIco_Signal_scrpt>("HE Signal", hud, 1.5f, -4.6f);

        GameObject heBlast = Obj("HEBarrageBlast", null, "HEShell");
        Circle(heBlast, 0.3f);
        heBlast.AddComponent<Short_Particle_kill_sc>();
        // The barrage uses the kit's blast, its own 0.3 blast tagged HEShell, and the effect as
        // its flare.
        GameObject barrage = Prefab("HEBarrage");
        HE_Shell_scrpt he = barrage.AddComponent<HE_Shell_scrpt>();
        he.Detonation = k.detonation;
        he.effectDetonation = Engine.MakeAsset(heBlast);
        he.blinkingFlare = k.effect;
        g.heBarrage = barrage;

        // the mine's blast is what the vehicles' hit zones read as "mine"
        GameObject mineBlast = Obj("MineBlast", null, "mine");
        // The mine's blast is larger than its body: a circle of radius 0.4 against 0.2.
        Circle(mineBlast, 0.4f);
        mineBlast.AddComponent<Short_Particle_kill_sc>();
        GameObject mine = Prefab("Mine");
        // The mine's own collider starts disabled; its mesh is a child, and its blinks a hidden
        // child.
        Circle(mine, 0.2f).enabled = false;
        Mine_script ms = mine.AddComponent<Mine_script>();
        ms.mesh = Obj("Mine Mesh", mine);
        ms.blinks = Hidden("Mine Blinks", mine);
        ms.destructionSparks = Engine.MakeAsset(mineBlast);
        ms.dustCloud = k.effect;
        g.mine = mine;
    }

    /// <summary>
    /// Build.Set has no null check, so each script type passed here must declare public rankClass,
    /// costText, noDogtags and minusDogtag fields, and the "-DT" object must be active for Find to
    /// return it.
    /// </summary>
    static T SupportButton<T>(string name, GameObject panel, float x, GameObject rank, GameObject warning, string minus) where T : MonoBehaviour
    {
        GameObject button = Obj(name, panel, null, x, -4.6f);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        T script = button.AddComponent<T>();
        Set(script, "rankClass", rank);
        Set(script, "costText", Text("Cost", button));
        Set(script, "noDogtags", warning);
        Set(script, "minusDogtag", GameObject.Find(minus));
        return script;
    }

    /// <summary>
    /// A signal is an Image with an AudioSource and the given script, returned so the Game
    /// Controller can hold it.
    /// </summary>
    static T Signal<T>(string name, GameObject hud, float x, float y) where T : MonoBehaviour
    {
        GameObject signal = Obj(name, hud, null, x, y);
        signal.AddComponent<Image>();
        signal.AddComponent<AudioSource>();
        return signal.AddComponent<T>();
    }

    /// <summary>The dressing that the "battle" pref picks: railroad, ground, effects and the generic areas.</summary>
    static void Battlefield(BattleScene.Kit k)
    {
        // The Railroad script goes on the railroad that the battle builder made; the dressing
        // prefabs are empty, named objects.
        Railroad rail = GameObject.Find("Railroad").AddComponent<Railroad>();
        Battleground_Rotation ground = Obj("Battleground", null, null, 0, 1).AddComponent<Battleground_Rotation>();
        Battleground_Effects effects = Obj("Battleground Effects").AddComponent<Battleground_Effects>();
        // b runs from 0 to 4 for railroadObject0..4 and battlegroundMesh0..4, while the effects
        // start at 1: b = 3 sets battlefield03Effects to "Battlefield 03 Effects".
        for (int b = 0; b < 5; b++)
        {
            Set(rail, "railroadObject" + b, Prefab("Railroad " + b));
            Set(ground, "battlegroundMesh" + b, Prefab("Battleground " + b));
            if (b > 0) Set(effects, "battlefield0" + b + "Effects", Prefab("Battlefield 0" + b + " Effects"));
        }
        // This uses battlefield03Effects, set through reflection when b = 3, so the Bunker Dust
        // becomes a child of that prefab.
        Obj("Bunker Dust", effects.battlefield03Effects).AddComponent<Bunker_dust>();

        Generic_area_manager manager = Obj("Generic Area Manager").AddComponent<Generic_area_manager>();
        manager.genericAreaSquares = Obj("Generic Areas Squares");
        manager.genericAreaRectangles = Obj("Generic Areas Rectangles");
        manager.PosSquaresTop = Obj("Squares Top", null, null, -1.5f, 2.5f);
        manager.PosSquaresBot = Obj("Squares Bottom", null, null, -1.5f, -2f);
        manager.PosRectanglesTop = Obj("Rectangles Top", null, null, 1.5f, 2.5f);
        manager.PosRectanglesBot = Obj("Rectangles Bottom", null, null, 1.5f, -2f);
        // 35 prefabs in 5 rows of 7, named row then column: i = 0 gives "Decor 0-1", i = 7 "Decor
        // 1-1", i = 34 "Decor 4-7".
        GameObject[] decor = new GameObject[35];
        for (int i = 0; i < 35; i++) decor[i] = Prefab("Decor " + i / 7 + "-" + (i % 7 + 1));
        // The three areas share the same 35 decor prefabs; the two square areas sit at x = ±0.5
        // and the rectangle area at 0.
        GenericArea("Generic Area 1", manager.genericAreaSquares, -0.5f, decor);
        GenericArea("Generic Area 2", manager.genericAreaSquares, 0.5f, decor);
        GenericArea("Generic Area 3", manager.genericAreaRectangles, 0, decor);
        Generic_area_TOP top = Obj("Generic Area TOP", null, null, 0, 4.5f).AddComponent<Generic_area_TOP>();
        top.topGAObject01 = Prefab("Top Decor 1");
        top.topGAObject02 = Prefab("Top Decor 2");
        top.topGAObject03 = Prefab("Top Decor 3");
    }

    /// <summary>An area with seven decorations for each battle: GAObject01..07, GAObject1_01..4_07.</summary>
    static void GenericArea(string name, GameObject parent, float x, GameObject[] decor)
    {
        Generic_area area = Obj(name, parent, null, x, 0).AddComponent<Generic_area>();
        // The first row fills GAObject01..07 and the others GAObject1_01 on: i = 7 gives
        // GAObject1_01 and i = 34 GAObject4_07, so the decor's row and column carry over to the
        // field.
        for (int i = 0; i < 35; i++)
            Set(area, i < 7 ? "GAObject0" + (i + 1) : "GAObject" + i / 7 + "_0" + (i % 7 + 1), decor[i]);
    }

    /// <summary>Two buildings at the field's edges, each of four parts tagged "building" that shells destroy.
    /// They lie just beyond the crosshair's reach, and the tap zone that covers them is tagged "InFronT", which
    /// the buildings ignore: the stand-in sends triggers between any two colliders, Unity not between static ones.</summary>
    static void Buildings(BattleScene.Kit k)
    {
        GameObject.Find("DropzoneR").tag = "InFronT";
        // The two buildings sit at x = ±2.85, one below and one above the field's middle.
        Building("Building 1", -2.85f, -1f, k);
        Building("Building 2", 2.85f, 1.5f, k);
    }

    static void Building(string name, float x, float y, BattleScene.Kit k)
    {
        GameObject building = Obj(name, null, null, x, y);
        Enviromanager_01 em = building.AddComponent<Enviromanager_01>();
        em.demolition = k.effect;
        for (int i = 1; i <= 4; i++)
        {
            // The four parts form a 2 × 2 grid around the building's point: Part1 (-0.12, -0.12),
            // Part2 (+0.12, -0.12), Part3 (-0.12, +0.12), Part4 (+0.12, +0.12); with centres 0.24
            // apart, the 0.22 boxes leave a gap of 0.02.
            float px = x + (i % 2 == 0 ? 0.12f : -0.12f), py = y + (i > 2 ? 0.12f : -0.12f);
            GameObject part = Obj(name + " Part" + i, building, "building", px, py);
            Box(part, 0.22f, 0.22f);
            // partName is "Part1" to "Part4", matching the manager's part fields set below.
            part.AddComponent<Environment_collision>().partName = "Part" + i;
            Set(em, "part" + i, part);
            // Each part's ruin waits hidden at the same spot, in the manager's field
            // part1Destructed to part4Destructed.
            Set(em, "part" + i + "Destructed", Hidden(name + " Part" + i + " Ruin", building, null, px, py));
        }
    }

    /// <summary>The medals a battle awards (shown for a moment when earned) and their three slots of each kind
    /// in the pause menu, with the progress texts.</summary>
    static void Medals(GameController g)
    {
        GameObject pause = GameObject.Find("Pause Menu");
        GameObject holder = Obj("Battle Medals", null, null, 0, 1);
        Battle_Medals_manager bm = holder.AddComponent<Battle_Medals_manager>();
        bm.medalEffect = Hidden("Medal Effect", holder, null, 0, 1);
        bm.infobox = Hidden("Medal Infobox", holder, null, 0, 1);
        // The bonus button prefab is tagged with its own name, and its text is a child in the
        // prefab.
        GameObject bonus = Prefab("Bonus Button", "Bonus Button");
        bonus.AddComponent<bonus_button>();
        bm.bonusButton = bonus;
        bm.bonusButtonText = Text("Bonus", bonus);
        GameObject detail = Prefab("Detail Button");
        detail.AddComponent<Medal_Detail_Button>();
        bm.detailButton = detail;
        // 21 medals of each kind, with two-digit numbers in the field names: i = 5 fills
        // medalSingle05 and medalIncrement05.
        for (int i = 1; i <= 21; i++)
        {
            Set(bm, "medalSingle" + i.ToString("00"), Medal("Medal Single " + i.ToString("00"), holder));
            Set(bm, "medalIncrement" + i.ToString("00"), Medal("Medal Increment " + i.ToString("00"), holder));
        }
        for (int s = 1; s <= 3; s++)
        {
            // x = 2s - 4 gives slots at -2, 0 and 2; single medals at y = 21 and cumulative ones
            // at 19, around the pause menu's y of 20.
            Set(bm, "MenuMedalPosS" + s, Obj("Single Medal Slot " + s, pause, null, -2 + 2 * s - 2, 21));
            Set(bm, "MenuMedalPosI" + s, Obj("Cumulative Medal Slot " + s, pause, null, -2 + 2 * s - 2, 19));
            Set(bm, "MenuMedalTextS" + s, Text("Single Medal " + s, pause));
            Set(bm, "MenuMedalTextI" + s, Text("Cumulative Medal " + s, pause));
        }
        g.medalsManager = bm;
    }

    /// <summary>
    /// Each medal starts hidden at the holder's point, with a title and a description text as
    /// children.
    /// </summary>
    static GameObject Medal(string name, GameObject holder)
    {
        GameObject medal = Hidden(name, holder, null, 0, 1);
        Text(name + " Title", medal);
        Text(name + " Description", medal);
        return medal;
    }
}
