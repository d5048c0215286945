// The WavesOT_Mission scene (a battle) and the prefabs of the enemy vehicle families, built in code.
// Only what the scripts read is wired: names, tags, colliders, public fields; art and sound fields get placeholders.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the WavesOT_Mission scene in code. MakeKit first makes the shared prefabs: effect, blast,
/// explosion, shells, wreck, crates and floating text. Vehicle then makes one enemy prefab for each
/// family, finding each script by a type name built from the family and part. Build wires the HUD,
/// train, guns, crosshair, spawner and Game Controller to those prefabs and to each other through
/// public fields. Last, it hands the kit to BattleSupport.Build, which finds these objects again by
/// name, so their names and active states must hold until then.
/// </summary>
static class BattleScene
{
    /// <summary>
    /// The assembly that holds the game's scripts; GetType(type, true) throws when no script of
    /// that name exists, so a misspelt part name fails while the scene is built.
    /// </summary>
    static readonly Assembly Game = typeof(GameController).Assembly;

    // a child placed in its parent's frame (Build.Obj places in world space)
    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, string tag = null)
    {
        // Build.Obj parents without keeping the world position and then sets a world position, so
        // the local position is set here afterwards: Canon at (0, -0.75) sits 0.75 below its
        // turret's origin wherever the turret is.
        GameObject go = global::Build.Obj(name, parent == null ? null : parent.gameObject, tag);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static Component Add(GameObject go, string type) => go.AddComponent(Game.GetType(type, true));

    // a field the family's script has (the families differ in what their Main holds)
    static void Set(object target, string field, object value) => target.GetType().GetField(field)?.SetValue(target, value);

    static BoxCollider2D Box(GameObject go, float w, float h) => global::Build.Box(go, w, h);

    static CircleCollider2D Circle(GameObject go, float r) => global::Build.Circle(go, r);

    static Text Label(string name, Transform parent, float x = 0, float y = 0) => Obj(name, parent, x, y).AddComponent<Text>();

    /// <summary>
    /// Takes the object out of the scene as a prefab, with its children and components, and returns
    /// it so it can be stored in one step.
    /// </summary>
    static GameObject Prefab(GameObject go) => Engine.MakeAsset(go);

    static void Sounds(GameObject go, int n) => global::Build.Sounds(go, n);

    /// <summary>The shared prefabs of a battle: blasts, shells, crates, wreck.</summary>
    public class Kit
    {
        /// <summary>
        /// Filled by MakeKit; effect serves many roles (smoke, fire, sparks, dust, flashes,
        /// indicators), and the other prefabs store it.
        /// </summary>
        public GameObject detonation, explosion, effect, tankShell, mg42, wreck, greenCrate, redCrate, floatingText;
    }

    public static Kit MakeKit()
    {
        // effect is made first because the explosion, shells and crates below store it in their
        // fields.
        Kit k = new Kit();
        // an effect (smoke, fire, flash, dust, sparks...) that goes after 0.6 s
        k.effect = Obj("Effect");
        k.effect.AddComponent<Short_Particle_kill_sc>();
        Prefab(k.effect);
        // a blast of the player's shells: a small "DetCol" collider that the hit zones read
        GameObject det = Obj("Detonation");
        det.AddComponent<detonation_particle_kill>();
        // The small collider sits on a child tagged DetCol, and Prefab(det) below carries that
        // child along with its parent.
        GameObject col = Obj("DetCol", det.transform, 0, 0, "DetCol");
        Circle(col, 0.05f);
        col.AddComponent<DetonationCollision_sc>();
        k.detonation = Prefab(det);
        // a vehicle's explosion: Detonation_01 throws effect blasts for 3 s
        GameObject exp = Obj("Explosion");
        exp.AddComponent<Detonation_01>().Detonation = k.effect;
        k.explosion = Prefab(exp);

        // Enemy guns fire TankShell (tag TankProjectile) or, for the SdKfz222, MG42Bullet (tag
        // MG42); the radii are 0.05 and 0.03.
        GameObject shell = Obj("TankShell", null, 0, 0, "TankProjectile");
        Circle(shell, 0.05f);
        Tank_Projectile_sc tp = shell.AddComponent<Tank_Projectile_sc>();
        tp.Detonation = k.effect; tp.Sparks = k.effect;
        k.tankShell = Prefab(shell);
        GameObject mg = Obj("MG42Bullet", null, 0, 0, "MG42");
        Circle(mg, 0.03f);
        mg.AddComponent<MG42Projectile_script>().Sparks = k.effect;
        k.mg42 = Prefab(mg);

        // The wreck prefab carries a Stain child, each with its own renderer and script.
        GameObject wreck = Obj("Wreck");
        wreck.AddComponent<SpriteRenderer>();
        wreck.AddComponent<wreck_mesh_script>();
        GameObject stain = Obj("Stain", wreck.transform);
        stain.AddComponent<SpriteRenderer>();
        stain.AddComponent<wreck_stain_script>();
        k.wreck = Prefab(wreck);

        // Both crates use the same 0.2 circle and the same effect on breaking; only their scripts
        // differ.
        GameObject green = Obj("BonusCrate");
        Circle(green, 0.2f);
        green.AddComponent<bonus_crate>().detonation = k.effect;
        k.greenCrate = Prefab(green);
        GameObject red = Obj("RareCrate");
        Circle(red, 0.2f);
        red.AddComponent<bonus_crate_rare>().detonation = k.effect;
        k.redCrate = Prefab(red);

        // One floating-text prefab that BattlefieldInfoManager uses for all three of its message
        // kinds.
        GameObject text = Obj("FloatingText");
        text.AddComponent<Text>();
        text.AddComponent<InfoText01>();
        k.floatingText = Prefab(text);
        return k;
    }

    /// <summary>
    /// One enemy vehicle of a family (Pz38, Pz3, Pz4, Panther, Tiger, VK3001H, SdKfz222, Blitz, Pz4_Op01M01):
    /// root with the Main script and its "Tank" collider, turret and canon, the six hit zones, dust points,
    /// the BetweenTankColl probe ahead and the wreck parts. The vehicle faces -y.
    /// </summary>
    public static GameObject Vehicle(string family, float speed, bool heavy, Kit k)
    {
        // The root is tagged Tank and its 0.6 × 0.8 box has the long side along y, which is the
        // way the vehicle drives.
        GameObject root = Obj(family, null, 0, 0, "Tank");
        root.AddComponent<SpriteRenderer>();
        Box(root, 0.6f, 0.8f);
        // Script names are built from the family, so "Pz4" needs a type named Pz4_Main_scrpt.
        Component main = Add(root, family + "_Main_scrpt");
        // BattleScene.Set skips a field that the family's Main lacks, so one list of fields serves
        // all families.
        Set(main, "tankSpeed", speed);
        Set(main, "Detonation", k.explosion);
        bool blitz = family == "Blitz";
        // The heavy families passed in by Build are Tiger, VK3001H and Panther; each gets an empty
        // child tagged Heavy.
        if (heavy) Obj("Heavy", root.transform, 0, 0, "Heavy");

        // The Blitz gets no turret, canon, wreck parts, crates or indicators here; only its Main,
        // speed, explosion, zones, dust points and probe are wired.
        if (!blitz)
        {
            foreach (string f in new[] { "detonationAirstrike", "locIndikator", "greenCrateIndicator", "redCrateIndicator" })
                Set(main, f, k.effect);
            Set(main, "greenCrate", k.greenCrate);
            Set(main, "redCrate", k.redCrate);
            Set(main, "wreck", k.wreck);
            Set(main, "hull", root);
            // The three wreck parts start as inactive children, each with its own renderer, and
            // are also stored in the Main's fields of the same names.
            foreach (string part in new[] { "wreckHull", "wreckTurret", "wreckHeat" })
            {
                GameObject w = Obj(part, root.transform);
                w.AddComponent<SpriteRenderer>();
                w.SetActive(false);
                Set(main, part, w);
            }
            // The SdKfz222's turret script is named SdKfz222_turret_scrpt rather than following
            // the family + "_Turret_scrpt" pattern used by the rest.
            string turretScript = family == "SdKfz222" ? "SdKfz222_turret_scrpt" : family + "_Turret_scrpt";
            GameObject turret = Obj(family + "_Turret", root.transform);
            turret.AddComponent<SpriteRenderer>();
            Add(turret, turretScript);
            Set(main, "turret", turret);
            // the canon's muzzle lies ahead of the hull, so its shell does not start inside its own zones
            GameObject canon = Obj("Canon", turret.transform, 0, -0.75f);
            Component c = Add(canon, family + "_Canon_scrpt");
            // The SdKfz222 fires MG42 bullets; every other family fires tank shells.
            Set(c, "Projectile", family == "SdKfz222" ? k.mg42 : k.tankShell);
            Set(c, "fireFlash", k.effect);
        }

        // zone, tag, centre and size in the vehicle's frame
        Zone(root, family, "AmmorackHit", "Untagged", 0, 0.12f, 0.3f, 0.08f, k);
        // The Blitz has no turret zone, so it gets five zones and the others six. Since the
        // vehicle faces -y, HullHit at y = -0.26 is the front and MotorHit at +0.28 the rear,
        // while the tracks at x = ±0.3 span 0.76 of the 0.8 hull.
        if (!blitz) Zone(root, family, "TurretHit", "TankTurret", 0, -0.02f, 0.3f, 0.16f, k);
        Zone(root, family, "HullHit", "TankHull", 0, -0.26f, 0.44f, 0.18f, k);
        Zone(root, family, "MotorHit", "TankMotor", 0, 0.28f, 0.44f, 0.14f, k);
        Zone(root, family, "LeftTrackHit", "TankLeftTrack", -0.3f, 0, 0.14f, 0.76f, k);
        Zone(root, family, "RightTrackHit", "TankRightTrack", 0.3f, 0, 0.14f, 0.76f, k);

        GameObject left = Obj("LeftTrackDust", root.transform, -0.3f, 0.4f);
        // The SdKfz222's left dust script is named with "LeftTruckDust"; its right one follows the
        // family pattern.
        Set(Add(left, family == "SdKfz222" ? "SdKfz222_LeftTruckDust_scrpt" : family + "_LeftTrackDust_scrpt"), "trackDust", k.effect);
        GameObject right = Obj("RightTrackDust", root.transform, 0.3f, 0.4f);
        Set(Add(right, family + "_RightTrackDust_scrpt"), "trackDust", k.effect);

        // Centred 0.6 ahead with a height of 0.3, the probe spans y = -0.75 to -0.45, so it starts
        // 0.05 beyond the hull box's front edge at -0.4 and does not overlap its own vehicle.
        GameObject probe = Obj("BetweenTankColl", root.transform, 0, -0.6f);
        Box(probe, 0.5f, 0.3f);
        Add(probe, family + "_BetweenTankColl_scrpt");
        return Prefab(root);
    }

    /// <summary>
    /// Each zone's script is the family, the part and "_scrpt", as in Pz3_MotorHit_scrpt; Smoke,
    /// Fire and aPHit are set only where that script has them.
    /// </summary>
    static void Zone(GameObject root, string family, string part, string tag, float x, float y, float w, float h, Kit k)
    {
        GameObject zone = Obj(part, root.transform, x, y, tag);
        Box(zone, w, h);
        Component z = Add(zone, family + "_" + part + "_scrpt");
        foreach (string f in new[] { "Smoke", "Fire", "aPHit" }) Set(z, f, k.effect);
    }

    /// <summary>The battle: the train on the railroad, the crosshair, the guns, the spawner and the HUD.</summary>
    public static void Build()
    {
        // The kit comes first because the guns, vehicles and info manager below store its prefabs.
        Kit k = MakeKit();
        // Scenes.Add creates the Main Camera before this builder runs, so this Find succeeds.
        GameObject.Find("Main Camera").AddComponent<Camera_sc>();
        GameObject rank = Obj("RankClass");
        rank.AddComponent<RankClass>();

        GameObject soundsFX = Obj("SoundsFX", null, 0, 0, "soundsFX");
        // Twenty sources at first; BattleSupport adds sources until there are 23.
        Sounds(soundsFX, 20);

        // HUD
        GameObject hud = Obj("HUD");
        Text score = Label("Score", hud.transform, -2, 4.8f);
        Text dogtags = Label("Dogtags", hud.transform, 2, 4.8f);
        Text waveTop = Label("Wave Top Text", hud.transform, 0, 4.8f);
        Image waveBar = Obj("Wave Progress", hud.transform, 0, 4.6f).AddComponent<Image>();
        GameObject banner = Obj("Wave Banner", hud.transform, 7, 1);
        Label("WaveText", banner.transform);
        GameObject arrowL = Obj("Left Arrow", hud.transform, -3, 0);
        arrowL.AddComponent<SpriteRenderer>();
        GameObject arrowR = Obj("Right Arrow", hud.transform, 3, 0);
        arrowR.AddComponent<SpriteRenderer>();
        GameObject envi = Obj("EnvirobonusIndicator", hud.transform, -2.5f, 4.4f);
        Obj("EnvIGraphics", envi.transform);
        Envirobonus_Indicator_script es = envi.AddComponent<Envirobonus_Indicator_script>();
        es.waveBarFirst = Obj("Bar First", envi.transform).AddComponent<Image>();
        es.waveBarMain = Obj("Bar Main", envi.transform).AddComponent<Image>();
        es.waveBarText = Label("Bonus Text", envi.transform);

        GameObject info = Obj("Battlefield Info");
        BattlefieldInfoManager bim = info.AddComponent<BattlefieldInfoManager>();
        // The chained assignment gives all three fields the same floating-text prefab.
        bim.infoText = bim.damageText = bim.bonusText = k.floatingText;

        // menus wait above the screen; GameController moves the one it shows to y = 0
        GameObject pauseMenu = Obj("Pause Menu", null, 0, 20);
        pauseMenu.AddComponent<PauseMenu_scrpt>();
        GameObject goMenu = Obj("GameOver Menu", null, 0, 20);
        goMenu.AddComponent<PauseMenu_scrpt>();
        Label("GameOver Text", goMenu.transform).text = "GAME OVER";

        // the railroad the guns test and the train on it
        GameObject railroad = Obj("Railroad", null, 0, -3.6f);
        Box(railroad, 8, 0.6f);
        GameObject train = Obj("Armored Train", null, 0, -3.6f, "Player");
        Box(train, 1.2f, 0.5f);
        Obj("Smoke Position", train.transform, 0.3f, 0.2f);
        Obj("Steam Position", train.transform, -0.3f, 0.2f);
        GameObject armorUp = Obj("ArmorUp", train.transform);
        // ArmorUp starts inactive; BattleSupport turns it on again before the scene runs.
        armorUp.SetActive(false);
        Train_Move_sc tm = train.AddComponent<Train_Move_sc>();
        tm.armorUp = armorUp;
        tm.rankClass = rank;
        tm.hitEffect = Obj("Hit Effect", train.transform).AddComponent<ParticleSystem>();
        tm.Smoke = tm.steamSmoke = tm.Fire = k.effect;
        tm.Detonation = k.effect;

        GameObject shell75 = Obj("Shell75");
        fire_shell_sc fs = shell75.AddComponent<fire_shell_sc>();
        fs.grndSpeed = 8; fs.Detonation = k.detonation;
        GameObject heShell = Obj("HEShellSmall");
        HEShellSmall hs = heShell.AddComponent<HEShellSmall>();
        hs.Detonation = k.detonation;
        GameObject heBlast = Obj("HEBlast", null, 0, 0, "HEShell");
        Circle(heBlast, 0.1f);
        heBlast.AddComponent<Short_Particle_kill_sc>();
        // The HE shell's blast is its own prefab, tagged HEShell with a 0.1 circle; the detonation
        // field still takes the kit's blast.
        hs.effectDetonation = Prefab(heBlast);
        GameObject apRound = Obj("AP20mmAmmo", null, 0, 0, "AP20");
        Circle(apRound, 0.04f);
        AP20mmAmmo ap = apRound.AddComponent<AP20mmAmmo>();
        ap.grndSpeed = 8; ap.Sparks = k.effect;
        GameObject flame = Obj("Flame", null, 0, 0, "Flames");
        Circle(flame, 0.05f);
        flame.AddComponent<Flames_Collision>();
        GameObject holder = Obj("FlameHolder");
        // Two levels of prefab: the Flame prefab is stored in the holder, and the holder prefab is
        // what the flamethrower fires.
        holder.AddComponent<Flame_Holder>().justFlame = Prefab(flame);

        // All four guns sit at the same point, 0.3 above the train's origin, and the train keeps
        // each in a field (below).
        GameObject canon = Obj("TrainCanon", train.transform, 0, 0.3f, "playerCanon");
        CanonFire_sc cf = canon.AddComponent<CanonFire_sc>();
        cf.rankClass = rank; cf.Grenade = Prefab(shell75); cf.ReloadBar = k.effect; cf.fireFlash = k.effect;
        GameObject he = Obj("HECanon", train.transform, 0, 0.3f);
        HECanon hc = he.AddComponent<HECanon>();
        hc.rankClass = rank; hc.Grenade = Prefab(heShell); hc.ReloadBar = k.effect; hc.fireFlash = k.effect;
        GameObject ap20 = Obj("AP20mm", train.transform, 0, 0.3f);
        AP20mm ag = ap20.AddComponent<AP20mm>();
        ag.rankClass = rank; ag.Grenade = Prefab(apRound); ag.ReloadBar = k.effect; ag.fireFlash = k.effect;
        GameObject ft = Obj("Flamethrower", train.transform, 0, 0.3f);
        // The rotation is set before Firepoint is added, so its local (0, 2.5) turns with it:
        // rotated by -80°, it lies at about (2.46, 0.43) from the gun, mostly to the right of the
        // train.
        ft.transform.rotation = Quaternion.Euler(0, 0, -80);
        Obj("Firepoint", ft.transform, 0, 2.5f);
        Flamethrower fl = ft.AddComponent<Flamethrower>();
        fl.rankClass = rank; fl.soundsFXObject = soundsFX; fl.ReloadBar = k.effect; fl.flame = Prefab(holder);
        tm.playerTrainCanon = canon; tm.playerHECanon = he; tm.playerAP20mm = ap20; tm.playerFlamethrower = ft;

        // the crosshair: the tapped circle, the arrow that follows its height, the cross at the train's x
        GameObject dropF = Obj("DropzoneF", null, 0, 0);
        Box(dropF, 5, 5);
        GameObject dropR = Obj("DropzoneR", null, 0, 1);
        Box(dropR, 8, 8);
        GameObject fine = Obj("DropzoneFine");
        // DropzoneFine has only a 5 × 5 scale and no collider.
        fine.transform.localScale = new Vector3(5, 5, 1);
        GameObject circle = Obj("across_kruh", null, 0, -1, "crosshair_circle");
        across_kruh_sc kruh = circle.AddComponent<across_kruh_sc>();
        kruh.DropzoneF = dropF; kruh.DropzoneR = dropR;
        GameObject arrow = Obj("Y_arrow", null, -3.5f, -1);
        arrow.AddComponent<Y_arrow_sc>().rankClass = rank;
        GameObject cross = Obj("across_kriz", null, 0, -1, "crosshair_cross");
        Circle(cross, 0.1f);
        cross.AddComponent<across_kriz_sc>().playerTrain = train;

        // The remover sits at y = -3.2, between the train at -3.6 and the field above it.
        Obj("Tank Remover", null, 0, -3.2f).AddComponent<Tank_remover_sc>();

        // gun and support panel on the hitpoints icon
        GameObject hp = Obj("Hitpoints Counter", hud.transform, -3, -4.6f);
        Text hpText = Label("Hitpoints", hp.transform);
        firepower_changer fc = hp.AddComponent<firepower_changer>();
        // The four "-DT" objects stay active, because BattleSupport finds them by name for its
        // support buttons.
        fc.minusDT_hp = Obj("-DT hp", hp.transform); fc.minusDT_he = Obj("-DT he", hp.transform);
        fc.minusDT_tr = Obj("-DT tr", hp.transform); fc.minusDT_as = Obj("-DT as", hp.transform);
        fc.firepowers = Obj("Firepowers", hud.transform, 0, -4.6f);
        fc.supportCalls = Obj("Support Calls", hud.transform, 0, -4.6f);
        fc.ammo_75_counter = Label("Standard Ammo", fc.firepowers.transform, -1.5f);
        fc.ammo_HE_counter = Label("HE Shells", fc.firepowers.transform, -0.5f);
        fc.ammo_AP_counter = Label("Armor Pearcing", fc.firepowers.transform, 0.5f);
        fc.ammo_FT_counter = Label("Flamethrower ICO", fc.firepowers.transform, 1.5f);
        // Each ammo label also gets a Button; the four go to GameController.icons in the order 75
        // mm, HE, AP, flamethrower.
        Button[] ammoIcons = { fc.ammo_75_counter.gameObject.AddComponent<Button>(), fc.ammo_HE_counter.gameObject.AddComponent<Button>(),
            fc.ammo_AP_counter.gameObject.AddComponent<Button>(), fc.ammo_FT_counter.gameObject.AddComponent<Button>() };
        // Only the ammo panel starts hidden; Support Calls stays active so BattleSupport can find
        // it by name.
        fc.firepowers.SetActive(false);
        fc.soundsFXObject = soundsFX;
        fc.default75mm = canon; fc.hEShells = he; fc.armorPiercing = ap20; fc.flamethrower = ft;
        fc.fPSelected = Obj("Selected", hud.transform);

        // the spawner and its vehicles
        GameObject constructor = Obj("Tank Constructor", null, 0, 6.3f, "tankconstructor");
        Create_tank_sc ct = constructor.AddComponent<Create_tank_sc>();
        ct.leftArrow = arrowL; ct.rightArrow = arrowR; ct.rankClass = rank.GetComponent<RankClass>();
        ct.waveTopText = waveTop; ct.contentWaves = waveBar; ct.soundsFXObject = soundsFX; ct.nrOfWaveText = banner;
        // The slowest family is the Tiger at 0.18; the faster ones carry no Heavy tag, while the
        // VK3001H and Panther share 0.22.
        ct.tank01 = Vehicle("Pz38", 0.35f, false, k);
        ct.tank02 = Vehicle("Pz3", 0.3f, false, k);
        ct.tank03 = Vehicle("Pz4", 0.25f, false, k);
        ct.tank04 = Vehicle("Tiger", 0.18f, true, k);
        ct.tank05 = Vehicle("VK3001H", 0.22f, true, k);
        ct.tank06 = Vehicle("Panther", 0.22f, true, k);
        // the "suicide" vehicle that the spawner forces in: the Blitz, a truck with no gun that drives at the train
        ct.tank07 = Vehicle("Blitz", 0.5f, false, k);

        GameObject gc = Obj("Game Controller", null, 0, 0, "GameController");
        // The Game Controller has its own bank of 25 sound sources, apart from SoundsFX.
        Sounds(gc, 25);
        GameController g = gc.AddComponent<GameController>();
        gc.AddComponent<CameraShake>();
        g.scoreText = score; g.hitpointsText = hpText; g.dogtagsText = dogtags;
        g.pauseMenu = pauseMenu; g.gameOverMenu = goMenu;
        g.icons = ammoIcons;
        // what a crate picked up by the cross reaches: the Dogtag icon's pop and the rare-crate counter
        Obj("DogtagIco", hud.transform, 2.5f, 4.8f);
        GameObject dogtagSignal = Obj("Dogtag Signal", hud.transform, 2.5f, 4.8f);
        dogtagSignal.AddComponent<AudioSource>();
        g.dogtagSignal = dogtagSignal.AddComponent<DogtagIco_Signal_scrpt>();
        Ingame_RCrates rc = Obj("Ingame RCrates", hud.transform, 3.5f, 4.8f).AddComponent<Ingame_RCrates>();
        rc.cratesText = Label("Rare Crates", rc.transform);
        rc.crateSignal = Obj("Crate Signal", rc.transform);
        rc.crateSignal.AddComponent<SpriteRenderer>();
        rc.crateSignal.AddComponent<Crate_Signal>();
        // Runs last because it finds the Game Controller, RankClass, HUD, SoundsFX, Tank
        // Constructor, Crate Signal, Armored Train, Support Calls, DropzoneR and Pause Menu by
        // name.
        BattleSupport.Build(k);
    }
}
