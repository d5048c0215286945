// The Tutorial scene: the battle with the tutorial's steps (Tutorial_Manager_script), the crosshair that answers the
// finger (across_kruh_tutorial), the blinking finger (FingerTouchIco_script) and two waiting Pz38 tanks, the second
// with Pz382_tutorial. Only what the scripts read is wired.
using UnityEngine;
using UnityEngine.UI;

static class TutorialScene
{
    /// <summary>
    /// Wraps Build.Obj for the tutorial's markers: each is a root object with no tag, placed at the
    /// x and y of the given position, and the z of that position is dropped.
    /// </summary>
    static GameObject Marker(string name, Vector3 position) => global::Build.Obj(name, null, null, position.x, position.y);

    public static void Build()
    {
        // Battle builds the ordinary battle first; every GameObject.Find in this method runs after
        // it so that it can see the objects just made. Find returns null for a name that is not in
        // the scene or whose object is inactive, and the member access that follows would then
        // throw.
        GameController g = MissionScenes.Battle(false);
        GameObject hud = GameObject.Find("HUD");
        GameObject train = GameObject.Find("Armored Train");
        GameObject hitpoints = GameObject.Find("Hitpoints Counter");
        firepower_changer fc = hitpoints.GetComponent<firepower_changer>();
        BattleScene.Kit k = BattleScene.MakeKit();
        // the gun waits for step 7
        GameObject.Find("TrainCanon").GetComponent<CanonFire_sc>().enabled = false;

        // the shield switches the bottom icons; the gun icons select a gun
        Button shield = hitpoints.GetComponent<Button>() ?? hitpoints.AddComponent<Button>();
        shield.onClick.AddListener(fc.ChangeIcons);
        // Unlike the shield, each ammo counter must already carry a Button, because GetComponent
        // here has no fallback.
        fc.ammo_75_counter.GetComponent<Button>().onClick.AddListener(fc.Default75mm);
        fc.ammo_HE_counter.GetComponent<Button>().onClick.AddListener(fc.HEShells);
        fc.ammo_AP_counter.GetComponent<Button>().onClick.AddListener(fc.ArmorPiercing);
        fc.ammo_FT_counter.GetComponent<Button>().onClick.AddListener(fc.Flamethrower);

        // the trap call; the tutorial's trap is four hedgehogs (step 3 waits for four "Trap" objects)
        GameObject traps = GameObject.Find("Traps_ico");
        // When the scene has no trap call, one is built under the support calls at (-1, -4.6),
        // with its cost text, its "-DT" child and a "No Dogtags" notice under the HUD.
        if (traps == null)
        {
            traps = global::Build.Obj("Traps_ico", fc.supportCalls, null, -1, -4.6f);
            traps.AddComponent<Image>();
            traps.AddComponent<Button>();
            TrapsButtonScript made = traps.AddComponent<TrapsButtonScript>();
            made.rankClass = GameObject.Find("RankClass");
            made.costText = global::Build.Text("Cost", traps);
            made.minusDogtag = global::Build.Obj("-DT", traps);
            made.noDogtags = global::Build.Obj("No Dogtags", hud);
            made.noDogtags.AddComponent<OutOfDogtags_scrpt>();
        }
        GameObject trap = global::Build.Prefab("Tank Trap");
        // The four offsets place the hedgehogs in a cross of radius 0.25 around the prefab's
        // origin, so one call places all four "Trap" objects that step 3 counts.
        foreach (Vector2 at in new[] { new Vector2(-0.25f, 0), new Vector2(0.25f, 0), new Vector2(0, 0.25f), new Vector2(0, -0.25f) })
        {
            GameObject hedgehog = global::Build.Obj("Hedgehog", trap, "Trap", at.x, at.y);
            // Box returns the collider, and each hedgehog's collider starts switched off.
            global::Build.Box(hedgehog, 0.2f, 0.2f).enabled = false;
            TankTrapScript ts = hedgehog.AddComponent<TankTrapScript>();
            ts.destructionSparks = ts.dustCloud = k.effect;
        }
        // The trap prefab goes to whichever button is in use, the existing one or the one just
        // built, and that button starts disabled.
        traps.GetComponent<TrapsButtonScript>().trapObject = trap;
        traps.GetComponent<Button>().interactable = false;
        // A support crate that Battle already assigned is kept; only an empty slot gets this
        // prefab.
        if (g.supportCrate == null) g.supportCrate = global::Build.Prefab("Support Crate");

        // the finger and the places it points at, step by step
        GameObject finger = global::Build.Obj("Finger", null, null, 6, 4);
        finger.AddComponent<SpriteRenderer>();
        // The finger gets a circular collider of radius 0.4 at its start point (6, 4).
        global::Build.Circle(finger, 0.4f);
        FingerTouchIco_script fingerIco = finger.AddComponent<FingerTouchIco_script>();
        fingerIco.papilars = global::Build.Obj("Papilars", finger);
        fingerIco.papilars.AddComponent<SpriteRenderer>();

        // tank1At serves both as the spawn point of the first Pz38 and as the step 7 marker, so
        // the finger points at that tank.
        Vector3 tank1At = new Vector3(1, 2, 0), tank2At = new Vector3(-1.5f, 4.5f, 0);
        GameObject manager = global::Build.Obj("Tutorial Manager");
        Tutorial_Manager_script tm = manager.AddComponent<Tutorial_Manager_script>();
        tm.finger = finger;
        tm.tutorialStep01 = Marker("Tutorial Step 01", new Vector3(1.5f, 0, 0));
        tm.tutorialStep02 = Marker("Tutorial Step 02", new Vector3(-1.5f, 1, 0));
        // Steps 3 to 6 copy the world positions of the HUD objects once, at build time, so these
        // markers do not follow those objects if they move later.
        tm.tutorialStep03 = Marker("Tutorial Step 03", traps.transform.position);
        tm.tutorialStep04 = Marker("Tutorial Step 04", hitpoints.transform.position);
        tm.tutorialStep05 = Marker("Tutorial Step 05", fc.ammo_FT_counter.transform.position);
        tm.tutorialStep06 = Marker("Tutorial Step 06", fc.ammo_75_counter.transform.position);
        tm.tutorialStep07 = Marker("Tutorial Step 07", tank1At);
        tm.tutorialStep08 = Marker("Tutorial Step 08", GameObject.Find("Railroad").transform.position);
        tm.tutAstrike = k.effect;
        tm.battlefield = global::Build.Hidden("Battlefield Area");
        tm.battlefield.AddComponent<SpriteRenderer>();
        tm.battlefield.AddComponent<Area_indicator>();
        // The railroad area sits at y = -3.6.
        tm.railroad = global::Build.Hidden("Railroad Area", null, null, 0, -3.6f);
        tm.railroad.AddComponent<SpriteRenderer>();
        tm.railroad.AddComponent<Area_indicator>();
        tm.tutorialInfo = global::Build.Obj("Tutorial Info", hud);
        tm.tutorialText = global::Build.Text("Tutorial Text", tm.tutorialInfo);
        tm.tutorialText.text = "Welcome to the training mission.\nTap the blinking fingerprint icon.\nTap and watch the circle move\nand the armoured train react\nto the new place of the cross.";
        tm.infoboxPos1 = Marker("Infobox Position 1", new Vector3(0, 3.5f, 0));
        tm.infoboxPos2 = Marker("Infobox Position 2", new Vector3(0, -1.5f, 0));
        // The tutorial's title and tip are added to the pause menu, and its failure and victory
        // texts to the end menus that Battle made.
        tm.tutText1 = global::Build.Text("Tutorial Title", g.pauseMenu);
        tm.tutText1.text = "TRAINING";
        tm.tutText2 = global::Build.Text("Tutorial Tip", g.pauseMenu);
        tm.tutText2.text = "Tip: The training mission can be switched off in the options of the main menu.";
        tm.goText1 = global::Build.Text("Failure Text", g.gameOverMenu);
        tm.goText1.text = "FAILURE";
        tm.victoryMenu = g.victoryMenu;
        tm.vicText1 = global::Build.Text("Victory Text", g.victoryMenu);
        tm.vicText1.text = "VICTORY!";
        tm.vicText2 = global::Build.Text("Victory Info", g.victoryMenu);
        tm.vicText2.text = "The training is complete.\nYou can switch it on again in the options.";
        tm.playerTrain = train;

        // the crosshair answers the finger instead of every tap
        GameObject circle = GameObject.Find("across_kruh");
        across_kruh_sc free = circle.GetComponent<across_kruh_sc>();
        // The free crosshair script is switched off but stays on the circle, next to the tutorial
        // one. GameController.SetCrosshairs therefore sets canMove on both, and the tutorial copy
        // takes over the same drop zones.
        free.enabled = false;
        across_kruh_tutorial kruh = circle.AddComponent<across_kruh_tutorial>();
        kruh.tutorialManager = manager;
        kruh.tutorialFinger = finger;
        kruh.DropzoneF = free.DropzoneF;
        kruh.DropzoneR = free.DropzoneR;
        tm.aimCircle = circle;
        tm.aimCross = GameObject.Find("across_kriz");

        // two Pz38 wait with their guns off: the first is the target of step 7, the second drives in at step 9
        GameObject pz38 = BattleScene.Vehicle("Pz38", 0.35f, false, k);
        // Both tanks are copies of one Pz38 template, placed at the two points above.
        tm.tutorTank01 = Object.Instantiate(pz38, tank1At, Quaternion.identity);
        tm.tutorTank02 = Object.Instantiate(pz38, tank2At, Quaternion.identity);
        foreach (GameObject tank in new[] { tm.tutorTank01, tm.tutorTank02 })
        {
            // On each copy, driving is stopped and the turret and canon scripts are switched off,
            // so neither tank moves or shoots until the tutorial changes that.
            tank.GetComponent<Pz38_Main_scrpt>().tankOnMove = false;
            tank.GetComponentInChildren<Pz38_Turret_scrpt>().enabled = false;
            tank.GetComponentInChildren<Pz38_Canon_scrpt>().enabled = false;
        }
        // the first tank's heat glow, shown once it burns, is what step 8 waits for
        tm.tutorTank01.GetComponent<Pz38_Main_scrpt>().wreckHeat.tag = "75mm";
        // Only the second tank gets Pz382_tutorial. It writes into the same info box, text and
        // infobox markers as the manager, so both write into one shared box.
        Pz382_tutorial second = tm.tutorTank02.AddComponent<Pz382_tutorial>();
        second.tutorialInfo = tm.tutorialInfo;
        second.tutorialText = tm.tutorialText;
        second.infoboxPos1 = tm.infoboxPos1;
        second.infoboxPos2 = tm.infoboxPos2;
    }
}
