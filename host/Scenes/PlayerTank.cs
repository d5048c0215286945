// The PlayerTank_Prototype scene: the prototype player tank (swipe to drive, tap it to fire at the cross) against
// the "Experimental" enemy and the older KV2. Only what the scripts read is wired; effects are blanks that go away.
using UnityEngine;
using UnityEngine.UI;
using static Build;

static class PlayerTankScene
{
    public static void Build()
    {
        GameObject effect = Prefab("Effect");
        Add<Short_Particle_kill_sc>(effect);
        Sounds(Obj("SoundsFX", null, "soundsFX"), 5);

        // The enemy set takes its target and its stop rule from the "Armored Train" and its Train_Move_sc, so the
        // player's tank carries that name and a Train_Move_sc switched off that only holds the hitpoints.
        GameObject tank = Obj("Armored Train", null, "Player");
        Box(tank, 0.6f, 0.8f);
        player drive = Add<player>(tank);
        drive.vehicleSpeed = 4; drive.turretSpeed = 3;
        Train_Move_sc train = Add<Train_Move_sc>(tank);
        train.hitpoints = train.maxHitpoints = 2;
        train.enabled = false;
        GameObject turret = Obj("Turret", tank);
        Add<Turret>(turret);
        PlayerFire fire = Add<PlayerFire>(Obj("Canon", turret, "playerCanon", 0, -0.5f));
        fire.fireRate = 1.5f; fire.fireFlash = effect;
        GameObject shell = Obj("Shell");
        fire_shell_sc flight = Add<fire_shell_sc>(shell);
        flight.grndSpeed = 8;
        GameObject blast = Obj("Detonation");
        Add<detonation_particle_kill>(blast);
        GameObject detCol = Obj("DetCol", blast, "DetCol");
        Circle(detCol, 0.05f);
        Add<DetonationCollision_sc>(detCol);
        flight.Detonation = Engine.MakeAsset(blast);
        fire.Grenade = Engine.MakeAsset(shell);
        fire.ReloadBar = Prefab("Reload");
        Add<PlayerReloadProgress>(fire.ReloadBar);
        tank.transform.position = new Vector3(0, -3.577f, 0);
        Add<camera_controller>(GameObject.Find("Main Camera")).player = tank;
        Add<TouchManager>(Obj("Touch Manager"));

        // Taps inside DropzoneR move the circle, pulled onto DropzoneFine; the tank below stays out of it.
        GameObject fine = Obj("DropzoneFine", null, null, 0, 1);
        fine.transform.localScale = new Vector3(5, 7, 1);
        Box(fine, 1, 1);
        GameObject reach = Obj("DropzoneR", null, null, 0, 1.1f);
        Box(reach, 8, 7.8f);
        Crosshair_Circle circle = Add<Crosshair_Circle>(Obj("Crosshair - Circle"));
        circle.DropzoneF = fine; circle.DropzoneR = reach;
        Add<Crosshair_Cross>(Obj("Crosshair - Cross", null, "crosshair_cross"));

        Obj("Tank Remover", null, null, 0, -5);
        Enemy(effect).transform.position = new Vector3(0, 4.5f, 0);
        Tank_SC_KV2 kv2 = Add<Tank_SC_KV2>(Obj("KV2"));
        kv2.Fire = kv2.Smoke = effect;

        GameObject hud = Obj("HUD");
        GameObject floating = Prefab("Damage Text");
        Add<Text>(floating);
        Add<InfoText01>(floating);
        Add<BattlefieldInfoManager>(hud).damageText = floating;
        GameObject gc = Obj("Game Controller", null, "GameController");
        GameController game = Add<GameController>(gc);
        Add<CameraShake>(gc);
        game.scoreText = Text("Score", hud);
        game.dogtagsText = Text("Dogtags", hud);
        game.hitpointsText = Text("Hitpoints", hud);
    }

    /// <summary>The "Experimental" enemy, facing -y: hull with the main script, turret and canon, the six hit zones
    /// as its children, track dust and the probe ahead that stops it behind another tank.</summary>
    static GameObject Enemy(GameObject effect)
    {
        GameObject root = Obj("Experimental", null, "Tank");
        Box(root, 0.6f, 0.8f);
        Tank_Basic_sc main = Add<Tank_Basic_sc>(root);
        main.tankSpeed = 0.15f;
        GameObject explosion = Obj("Explosion");
        Add<Detonation_01>(explosion).Detonation = effect;
        main.Detonation = Engine.MakeAsset(explosion);
        GameObject turret = Obj("Turret", root);
        Add<Tank_Basic_Turret_sc>(turret);
        GameObject shell = Obj("Tank Shell", null, "TankProjectile");
        Circle(shell, 0.05f);
        Tank_Projectile_sc flight = Add<Tank_Projectile_sc>(shell);
        flight.Detonation = flight.Sparks = effect;
        Tank_Basic_canon_sc canon = Add<Tank_Basic_canon_sc>(Obj("Canon", turret, null, 0, -0.75f));
        canon.Projectile = Engine.MakeAsset(shell); canon.fireFlash = effect;

        Zone<AmmorackHit>(root, null, 0, 0.12f, 0.4f, 0.1f, effect);
        Zone<TurretHit>(root, "TankTurret", 0, -0.03f, 0.3f, 0.18f, effect);
        Zone<HullHit>(root, "TankHull", 0, -0.26f, 0.44f, 0.24f, effect);
        Zone<MotorHit>(root, "TankMotor", 0, 0.28f, 0.44f, 0.2f, effect);
        Zone<LeftTrackHit>(root, "TankLeftTrack", -0.3f, 0, 0.14f, 0.76f, effect);
        Zone<RightTrackHit>(root, "TankRightTrack", 0.3f, 0, 0.14f, 0.76f, effect);
        Add<Left_Track_Dust>(Obj("Left Track Dust", root, null, -0.3f, 0.4f)).trackDust = effect;
        Add<Right_Track_Dust>(Obj("Right Track Dust", root, null, 0.3f, 0.4f)).trackDust = effect;
        GameObject probe = Obj("BetweenTankColl", root, null, 0, -0.6f);
        Box(probe, 0.5f, 0.3f);
        Add<BetweenTankColl>(probe);
        return root;
    }

    static void Zone<T>(GameObject root, string tag, float x, float y, float w, float h, GameObject effect) where T : Component
    {
        GameObject zone = Obj(typeof(T).Name, root, tag, x, y);
        Box(zone, w, h);
        T script = Add<T>(zone);
        foreach (string field in new[] { "Smoke", "Fire" })
            typeof(T).GetField(field)?.SetValue(script, effect);
    }
}
