// The Main_Menu scene: the objects that the menu's scripts look up by name, tag or public field.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Build;

static class MainMenuScene
{
    public static void Build()
    {
        GameObject systemTools = global::Build.Obj("System Tools");
        global::Build.Add<System_Tools_Scripts>(systemTools);
        // the sound bank that every menu script indexes (the largest index is 20)
        GameObject soundsFX = global::Build.Obj("SoundsFX");
        global::Build.Sounds(soundsFX, 25);
        CameraShake shaking = global::Build.Add<CameraShake>(global::Build.Obj("Shaking"));
        GameObject rankClass = global::Build.Obj("Rank Class", null, "Rank Class");
        global::Build.Add<RankClass>(rankClass);
        scene_loader loader = global::Build.Add<scene_loader>(global::Build.Obj("Scene Loader"));

        GameObject main = global::Build.Obj("main");
        GameInitial initial = global::Build.Add<GameInitial>(global::Build.Obj("Game Initial", main));
        initial.totalScoreText = global::Build.Text("Total Score", main);
        initial.totalDestroyedText = global::Build.Text("Total Destroyed", main);
        // The wiring runs after AddComponent, so these fields are in place before the script's
        // Start runs but are still unset while its Awake runs; the same holds for every field
        // filled after Add in this class.
        initial.systemTools = systemTools;

        PlayGamesScript playGames = global::Build.Add<PlayGamesScript>(global::Build.Obj("PlayGames"));

        // The options panel is created through Build.Hidden, and its manager, language menu and
        // labels are all built as its children.
        GameObject options = global::Build.Hidden("options");
        OptionsMenuManager_script optionsManager = global::Build.Add<OptionsMenuManager_script>(global::Build.Obj("Options Manager", options));
        optionsManager.languageMenu = global::Build.Hidden("Language Menu", options);
        optionsManager.playGamesManager = playGames;
        optionsManager.googlePlayConnection = global::Build.Text("Google Play Connection", options);
        optionsManager.tutorialSwitchText = global::Build.Text("Tutorial Switch", options);
        optionsManager.purchaseSwitchText = global::Build.Text("Purchase Switch", options);
        optionsManager.credits = global::Build.Text("Credits", options);

        GameObject music = global::Build.Obj("Music");
        // The AudioSource goes on the object before music_manager_script, so it is already there
        // when the script's Awake runs.
        music.AddComponent<AudioSource>();
        music_manager_script musicManager = global::Build.Add<music_manager_script>(music);
        // the options menu's music button switches the music and its label
        Button musicButton = Button("Music Button", options, () => { musicManager.ChangePrefsInMenu(); optionsManager.MusicButtonTextSwitch(); });
        // This label is a child of the music button rather than of the options panel.
        optionsManager.musicSwitchText = global::Build.Text("Music Switch", musicButton.gameObject);

        global::Build.Add<UnityAdsButton>(global::Build.Obj("Ads"));

        // The manager is created before the panels, so RareCrates can take it and have its recruit
        // button call ChangeMenu.
        MainMenu_Manager_sc manager = global::Build.Add<MainMenu_Manager_sc>(global::Build.Obj("MainMenuManager"));
        // MainPanel fills the existing main object and returns nothing; only the other seven
        // panels are built by the calls inside the array below.
        MainPanel(main, soundsFX, shaking, systemTools, rankClass);
        // menus holds eight panels in this order: index 0 main, 1 options, 2 rank, 3 rarecrates, 4
        // market, 5 missions, 6 campaign, 7 battles.
        manager.menus = new[] { main, options, Rank(soundsFX, rankClass), RareCrates(soundsFX, systemTools, rankClass, manager),
            Market(loader), Missions(loader), Campaign(loader), Battles(loader) };
    }

    // ---- helpers ----
    static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0, string tag = null) => global::Build.Obj(name, parent, tag, x, y);

    static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

    /// <summary>Every unset public Text and Image field of the script gets a child object named after the field.</summary>
    static T Ui<T>(T script, GameObject parent = null) where T : Component
    {
        // Only public instance fields are scanned. Fields of any type other than Text or Image are
        // passed over.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // This uses Unity's bool conversion, so a field that is null or holds a destroyed
            // object counts as unset. A field already wired to a live object is kept, which is how
            // Market keeps the info-box texts it set before calling Ui.
            if (f.GetValue(script) is UnityEngine.Object o && o) continue;
            // New children go under the given parent, or under the script's own object when none
            // is given. Each child is named exactly after the field, for example a field tipText
            // gets a child "tipText".
            if (f.FieldType == typeof(Text)) f.SetValue(script, global::Build.Text(f.Name, parent ?? script.gameObject));
            else if (f.FieldType == typeof(Image)) f.SetValue(script, Obj(f.Name, parent ?? script.gameObject).AddComponent<Image>());
        }
        // Returning the script lets callers write Ui(Add<T>(...)) and keep the typed reference.
        return script;
    }

    static GameObject Prefab(string name) => global::Build.Prefab(name);

    /// <summary>An effect prefab whose copies go away by themselves.</summary>
    static GameObject Effect(string name)
    {
        GameObject go = Prefab(name);
        // The kill script is added to the prefab itself, so every copy made from it carries one.
        go.AddComponent<Short_Particle_kill_sc>();
        return go;
    }

    /// <summary>An object with an image whose blank sprite has the same name, so "show" tells which is there.</summary>
    static GameObject Picture(GameObject go)
    {
        // The sprite has no texture; it only carries the object's name.
        go.AddComponent<Image>().sprite = new Sprite { name = go.name };
        return go;
    }

    /// <summary>A UI button whose press (the host's "press NAME") runs the handler the scene wires to it.</summary>
    static Button Button(string name, GameObject parent, Action onClick, bool interactable = true, float x = 0, float y = 0)
    {
        // The button is created through the local Obj, so x and y pass through as its position
        // arguments.
        Button b = Obj(name, parent, x, y).AddComponent<Button>();
        b.interactable = interactable;
        // A null handler is allowed; the button is then made with no listener.
        if (onClick != null) b.onClick.AddListener(onClick);
        return b;
    }

    // ---- main menu: counters, statistics, tip, effects, the free crate, the promotion popup ----
    static void MainPanel(GameObject main, GameObject soundsFX, CameraShake shaking, GameObject systemTools, GameObject rankClass)
    {
        // Each of these four scripts gets its unset Text and Image fields as children of its own
        // object.
        Ui(Add<DogtagsinMenu_scrpt>(Obj("Dogtags Counter", main)));
        Ui(Add<Statistics_scrpt>(Obj("Statistics", main)));
        Ui(Add<Tipbox_script>(Obj("Tipbox", main)));
        Ui(Add<Duel_text_manager>(Obj("Duel", main)));
        // The medal signal icon is a sibling under main, not a child of the Medal Signal object.
        Add<Untouched_medal_test>(Obj("Medal Signal", main)).signalIco = Obj("New Medal Signal", main);
        global::Build.Text("Info Text", main).gameObject.AddComponent<InfoText01>();
        Add<Battle_button_text>(global::Build.Text("Battles Label", main).gameObject);

        Detonations_in_menu detonations = Add<Detonations_in_menu>(Obj("Detonations", main));
        detonations.soundsFXObject = soundsFX;
        detonations.shakeCamera = shaking;
        detonations.dust = Effect("Dust");

        // the decorative crate: two taps on it open it
        GameObject menuCrate = Obj("Menu Crate", main, 4, -3);
        // The crate gets a 1.5 by 1.5 box from Build.Box.
        global::Build.Box(menuCrate, 1.5f, 1.5f);
        RareCrate_Menu_Script crateScript = Add<RareCrate_Menu_Script>(menuCrate);
        crateScript.soundsFXObject = soundsFX;
        // The cap sits at y -2.5, half a unit above the crate at y -3. The lock shares the crate's
        // position.
        crateScript.crateCap = Obj("Menu Crate Cap", menuCrate, 4, -2.5f);
        crateScript.crateLock = Obj("Menu Crate Lock", menuCrate, 4, -3);

        // the free crate every 6 hours
        RareCrate_Reward_Script reward = Ui(Add<RareCrate_Reward_Script>(Obj("Crate Reward", main)));
        // The signal is scaled to 1.5 by 1.5 and gets its SpriteRenderer before Crate_Signal is
        // added.
        GameObject signal = Obj("Crate Signal", main);
        signal.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Add<SpriteRenderer>(signal);
        Add<Crate_Signal>(signal);
        reward.crateSignal = signal;
        reward.rewardEffect = Obj("Reward Effect", main);
        reward.dustEffect = Effect("Reward Dust");
        reward.soundsFXObject = soundsFX;
        // The reward button starts non-interactable, and pressing it calls GetCrateReward on this
        // same reward script.
        reward.crateButtonReward = Button("Crate Reward Button", main, reward.GetCrateReward, false).gameObject;
        // The Image only gives the bar a graphic; the field stores the object, not the component.
        reward.rewardProgressBar = Obj("Reward Progress", main).AddComponent<Image>().gameObject;
        reward.systemTools = systemTools;

        // the promotion popup: one badge per rank, hidden until ActualizeRank shows the player's
        NewRankInfo info = Ui(Add<NewRankInfo>(Obj("New Rank Info", main)));
        info.rankClass = rankClass;
        // GetFields() with no flags returns public fields. Any GameObject field whose name starts
        // with "badge" gets a hidden child made by Picture, whatever it held before. Ui above
        // touches only Text and Image fields, so the two loops never set the same field.
        foreach (FieldInfo f in typeof(NewRankInfo).GetFields())
            if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("badge")) f.SetValue(info, Picture(global::Build.Hidden(f.Name, info.gameObject)));
    }

    // ---- rank: title, badge, progress, next rank, abilities, bonus icons, medals ----
    static GameObject Rank(GameObject soundsFX, GameObject rankClass)
    {
        GameObject rank = global::Build.Hidden("rank");
        // first among the rank's objects, so its Start hides the bonus icons the rank has no reward for
        GameObject badge = Obj("Rank Badge", rank);
        Add<Image>(badge);
        Rank_menumanager_script manager = Add<Rank_menumanager_script>(badge);
        // The title is stored in no field; scripts can reach it only through its "Rank Title" tag.
        Add<Text>(Obj("Rank Title", rank, tag: "Rank Title"));
        GameObject progressBar = Obj("Rank Progress bar", rank);
        // The fill is tagged "Rankprogress bar", spelled as it stands, and sits as a child of the
        // bar object.
        Add<Image>(Obj("Rank Progress Fill", progressBar, tag: "Rankprogress bar"));
        manager.nextRankText = global::Build.Text("Rank Progress", progressBar);
        GameObject nextBadge = Obj("Next Rank Badge", rank);
        manager.nextRankBadge = nextBadge;
        Add<Image>(nextBadge);
        manager.nextRankTitle = global::Build.Text("Next Rank", nextBadge);
        manager.rankClass = rankClass;
        manager.soundsFXObject = soundsFX;
        manager.bonusEffect = Effect("Bonus Effect");
        manager.glowEffect = Obj("Glow", rank);
        manager.abilityWindow = Obj("Ability Window", rank);
        // The GOAS bar is created through Build.Hidden, and its Goas_bar script gets its texts
        // from Ui on that same object.
        manager.barGOAS = global::Build.Hidden("GOAS Bar", rank);
        Ui(Add<Goas_bar>(manager.barGOAS));

        GameObject icons = Obj("Bonus Icons", rank);
        for (int n = 1; n <= 4; n++)
        {
            // nr is copied for each pass so every lambda keeps its own number. Capturing n
            // directly would leave all four buttons calling ButtonBonus(5), the value n holds once
            // the loop ends.
            int nr = n;
            GameObject icon = Obj("Bonus Icon " + n, icons);
            // The script type Bonus_Icon_1 to Bonus_Icon_4 is looked up by name in RankClass's
            // assembly. Because throwOnError is true, a missing type throws here instead of
            // returning null.
            Component script = icon.AddComponent(typeof(RankClass).Assembly.GetType("Bonus_Icon_" + n, true));
            // the six kinds share one name, so "press Bonus_N" presses the one that shows
            foreach (string kind in new[] { "icoDogtags", "icoRareCrates", "ico75mm", "icoHE", "icoAP", "icoFlames" })
                Set(script, kind, Button("Bonus " + n, icon, () => manager.ButtonBonus(nr)).gameObject);
            Set(script, "icoText", global::Build.Text("Bonus " + n + " Amount", icon));
            Set(script, "rankClass", rankClass);
            Set(manager, "bonusIco" + n, icon);
        }
        // The positions run along x = n - 5: Bonus Position 1 sits at -4, position 5 at 0 and
        // position 9 at 4, one unit apart.
        for (int n = 1; n <= 9; n++) Set(manager, "bonusIcoPosition" + n, Obj("Bonus Position " + n, icons, n - 5));

        // The Abilities object is a child of the ability window and carries the "Abilities" tag.
        Abilities abilities = Ui(Add<Abilities>(Obj("Abilities", manager.abilityWindow, tag: "Abilities")));
        abilities.rankClassObject = rankClass;
        Ui(Add<Text_Manager_Rank>(Obj("Rank Texts", rank)));

        // the medals panel starts below the screen; ShowAbilityWindow swaps it with the abilities
        manager.medals = Obj("Medals", rank, 0, -10);
        GameObject medalsMenu = Obj("Battle Medals Menu", manager.medals, 0, -10);
        Battle_Medals_manager medals = Ui(Add<Battle_Medals_manager>(medalsMenu));
        manager.medalsGraphics = medalsMenu;
        // The loop makes 2 kinds × 21 = 42 medals. For example, kind "Single" with id 7 gives the
        // object "Medal Single 07", stored in the field medalSingle07.
        foreach (string kind in new[] { "Single", "Increment" })
            for (int id = 1; id <= 21; id++)
            {
                // the title and description texts, and child 1 that InvisibleMedal shows for an earned medal
                GameObject medal = global::Build.Hidden("Medal " + kind + " " + id.ToString("00"), medalsMenu, null, 0, -10);
                global::Build.Text(medal.name + " Title", medal);
                Obj("Ribbon", medal);
                global::Build.Text(medal.name + " Description", medal);
                Set(medals, "medal" + kind + id.ToString("00"), medal);
            }
        for (int n = 1; n <= 3; n++)
        {
            // There are three slots for single medals (S1 to S3) and three for incremental ones
            // (I1 to I3).
            Set(medals, "MenuMedalPosS" + n, Obj("Menu Medal Pos S" + n, medalsMenu));
            Set(medals, "MenuMedalPosI" + n, Obj("Menu Medal Pos I" + n, medalsMenu));
        }
        medals.medalEffect = Obj("Medal Effect", medalsMenu);
        // The tag and components are added to the prefab, so every bonus button made from it is
        // already tagged and carries them.
        medals.bonusButton = Prefab("Bonus Button");
        medals.bonusButton.tag = "Bonus Button";
        Add<Button>(medals.bonusButton);
        Add<bonus_button>(medals.bonusButton);
        medals.bonusButtonText = global::Build.Text("Bonus Amount", medals.bonusButton);
        medals.detailButton = Prefab("Detail Button");
        Add<Button>(medals.detailButton);
        Add<Medal_Detail_Button>(medals.detailButton);

        // the detail box waits above the screen until a detail button moves it to y = 0
        GameObject box = Obj("Medal Detail Box", rank, 0, 10);
        Medal_Detail_Box detail = Add<Medal_Detail_Box>(box);
        detail.medalImage = Obj("Medal Graphic", box).AddComponent<Image>();
        // Both arrays are zero-based, so medal id 1 goes to index 0 and id 21 to index 20.
        detail.singleMedals = new Sprite[21];
        detail.incrementalMedals = new Sprite[21];
        for (int id = 1; id <= 21; id++)
        {
            detail.singleMedals[id - 1] = new Sprite { name = "medal single " + id };
            detail.incrementalMedals[id - 1] = new Sprite { name = "medal incremental " + id };
        }
        global::Build.Text("Medal Name", box);
        global::Build.Text("Medal Description", box);
        return rank;
    }

    // ---- rare crates: the crate that slides in and opens in three taps ----
    static GameObject RareCrates(GameObject soundsFX, GameObject systemTools, GameObject rankClass, MainMenu_Manager_sc menu)
    {
        GameObject crates = global::Build.Hidden("rarecrates");
        RareCrate_script crate = Add<RareCrate_script>(Obj("Rare Crates", crates));
        crate.rankClass = rankClass;
        crate.systemTools = systemTools;
        crate.sapperInfo = Obj("Sapper Info", crates, 0, 15);
        crate.bonusIcoEffect = Effect("Bonus Icon Effect");
        // The three crate buttons sit in a row at y -3, at x -3, 0 and 3. The ad button passes
        // "rewardedVideo" to ShowAd.
        crate.openButtAds = Button("Button_Open Crate", crates, () => crate.ShowAd("rewardedVideo"), true, -3, -3).gameObject;
        crate.openButtTime = Button("Button_Open Crate Time", crates, crate.OpenAfterTime, true, 0, -3).gameObject;
        // "market" is the name Market gives its panel through Build.Hidden.
        crate.recruitSapp = Button("Button_Recruit Sapper", crates, () => menu.ChangeMenu("market"), true, 3, -3).gameObject;
        // This button is kept in no field; its only link is the ShowSapperInfo listener.
        Button("Sapper Info Button", crates, crate.ShowSapperInfo);
        for (int n = 1; n <= 8; n++)
        {
            // Eight hidden item icons are made at y 2. Icon n is stored in the field iconN and its
            // amount label in iconNtext, for example icon3 and icon3text.
            GameObject icon = global::Build.Hidden("Crate Item " + n, crates, null, 0, 2);
            Set(crate, "icon" + n, icon);
            Set(crate, "icon" + n + "text", global::Build.Text("Crate Item " + n + " Amount", icon));
        }
        Obj("No Crate", crates);
        // The box parts stack at y 8, with the cap at 8.5.
        GameObject box = Obj("RareCrate_Box", crates, 0, 8);
        Obj("RareCrate_Cap", box, 0, 8.5f);
        Obj("RareCrate_Lock_Part1", box, 0, 8);
        GameObject col = Obj("RareCrate_Col", box, 0, 8);
        // The component Build.Box returns on the crate's collision object is switched off from the
        // start.
        global::Build.Box(col, 2, 2).enabled = false;
        // These three markers, at (0, 0), (12, 0) and (0, -20), and the three texts below are
        // stored in no field; scripts can reach them only by name.
        Obj("Crate Show Position", crates, 0, 0);
        Obj("Crate End Position", crates, 12, 0);
        Obj("Position_Hideout", crates, 0, -20);
        global::Build.Text("Crate Stuff List", crates);
        global::Build.Text("RC Counter Text", crates);
        global::Build.Text("Opencountdown Text", crates);
        Ui(Add<Text_Manager_Crates>(Obj("Crate Texts", crates)));
        return crates;
    }

    // ---- the shop ----
    static GameObject Market(scene_loader loader)
    {
        GameObject market = global::Build.Hidden("market");
        Market_menu_manager shop = Add<Market_menu_manager>(Obj("Market Manager", market));
        shop.loader = loader;
        foreach (string product in new[] { "productAddArmor", "productSapper", "productGeneralOA", "productClever", "productUltimate" })
            Set(shop, product, Obj(product, market));
        shop.infoBoxUnsucs = Obj("Infobox Unsuccessful", market);
        shop.infoBoxText1Unsucs = global::Build.Text("Unsuccessful Title", shop.infoBoxUnsucs);
        shop.infoBoxText2Unsucs = global::Build.Text("Unsuccessful Text", shop.infoBoxUnsucs);
        shop.infoBoxSucs = Obj("Infobox Successful", market);
        shop.infoBoxText1Sucs = global::Build.Text("Successful Title", shop.infoBoxSucs);
        shop.infoBoxText2Sucs = global::Build.Text("Successful Text", shop.infoBoxSucs);
        // Infobox_Succes shares the successful info box's object. Its show position is at y 0 and
        // its hide position at y -20.
        Infobox_Succes panels = Add<Infobox_Succes>(shop.infoBoxSucs);
        panels.showPosition = Obj("Product Show Position", shop.infoBoxSucs, 0, 0);
        panels.hidePosition = Obj("Product Hide Position", shop.infoBoxSucs, 0, -20);
        // Every public field still null after the two positions are set gets a new child named
        // after the field, placed at the hide position y -20. The two positions themselves are
        // skipped because they are already set.
        foreach (FieldInfo f in typeof(Infobox_Succes).GetFields())
            if (f.GetValue(panels) == null) f.SetValue(panels, Obj(f.Name, shop.infoBoxSucs, 0, -20));
        // This runs after the info-box texts are set, so only the shop's remaining Text and Image
        // fields get new children, and those go under market rather than the Market Manager
        // object.
        Ui(shop, market);
        Ui(Add<Text_Manager_Shop>(Obj("Shop Texts", market)));
        return market;
    }

    // ---- Operation First Fire: mission 1 is always open, 2 to 12 show their state ----
    static GameObject Missions(scene_loader loader)
    {
        GameObject missions = global::Build.Hidden("missions");
        Ui(Add<Text_Manager_Operations>(Obj("Operation Texts", missions)));
        for (int n = 1; n <= 12; n++)
        {
            // For example, n = 3 gives "Op01M03". Because id is declared inside the loop, each
            // button's lambda loads its own mission.
            string id = "Op01M" + n.ToString("00");
            GameObject button = Button(id + " Button", missions, () => loader.LoadScene(id)).gameObject;
            // Mission 1 gets only its button: no indicators and no button script.
            if (n == 1) continue;
            // the indicators are children of the button, active until its script picks one
            foreach (string state in new[] { "_Locked", "_Unlocked", "_Poor", "_Average", "_Perfect" }) Picture(Obj(id + state, button));
            // The button script type, for example Op01M03_button_scrpt, is found by name and
            // throws if it is missing. It is added after the indicators, so they already exist
            // when it runs.
            button.AddComponent(typeof(RankClass).Assembly.GetType(id + "_button_scrpt", true));
        }
        return missions;
    }

    // ---- the campaign map: mission buttons tagged "cmpmissbutt", in name order ----
    static GameObject Campaign(scene_loader loader)
    {
        GameObject campaign = global::Build.Hidden("campaign");
        Campaigns_Menu_Manager map = Add<Campaigns_Menu_Manager>(Obj("Campaign Manager", campaign));
        map.pin = Picture(Prefab("Pin"));
        map.simpleStar = Picture(Prefab("Simple Star"));
        map.doubleStar = Picture(Prefab("Double Star"));
        for (int n = 1; n <= 5; n++)
        {
            // All five buttons start non-interactable, share the "cmpmissbutt" tag, and load the
            // same Campaign_Mission scene.
            Button button = Button("Campaign Mission " + n, campaign, () => loader.LoadScene("Campaign_Mission"), false);
            button.tag = "cmpmissbutt";
            Add<Image>(button.gameObject);
        }
        return campaign;
    }

    // ---- battles: five battlefields, 2 to 4 locked until missions 4, 8 and 12 are done ----
    static GameObject Battles(scene_loader loader)
    {
        GameObject battles = global::Build.Hidden("battles");
        Battle_Menu_Manager manager = Add<Battle_Menu_Manager>(Obj("Battle Manager", battles));
        manager.loader = loader;
        for (int n = 1; n <= 5; n++)
        {
            // StartBattle takes a zero-based index, so "Battle 1" calls StartBattle(0) and "Battle
            // 5" calls StartBattle(4).
            int battle = n - 1;
            Set(manager, "battleButton" + n.ToString("00"), Button("Battle " + n, battles, () => manager.StartBattle(battle), n == 1 || n == 5).gameObject);
            // Battles 1 and 5 are interactable and their locked overlays are hidden; battles 2 to
            // 4 are non-interactable and their overlays stay visible. The fields are named
            // battleButton01 to battleButton05 and lockedButton01 to lockedButton05.
            Set(manager, "lockedButton" + n.ToString("00"), n == 1 || n == 5 ? global::Build.Hidden("Battle " + n + " Locked", battles) : Obj("Battle " + n + " Locked", battles));
        }
        Ui(Add<Text_Manager_Battles>(Obj("Battle Texts", battles)));
        Ui(Add<BF_Unlocked>(Obj("Battlefield Unlocked", battles)));
        return battles;
    }
}
