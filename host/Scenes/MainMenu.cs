// The Main_Menu scene: the objects that the menu's scripts look up by name, tag or public field.
using UnityEngine;
using UnityEngine.UI;

static class MainMenuScene
{
    public static void Build()
    {
        GameObject systemTools = global::Build.Obj("System Tools");
        global::Build.Add<System_Tools_Scripts>(systemTools);

        GameObject main = global::Build.Obj("main");
        GameInitial initial = global::Build.Add<GameInitial>(global::Build.Obj("Game Initial", main));
        initial.totalScoreText = global::Build.Text("Total Score", main);
        initial.totalDestroyedText = global::Build.Text("Total Destroyed", main);
        initial.systemTools = systemTools;

        PlayGamesScript playGames = global::Build.Add<PlayGamesScript>(global::Build.Obj("PlayGames"));

        GameObject options = global::Build.Hidden("options");
        OptionsMenuManager_script optionsManager = global::Build.Add<OptionsMenuManager_script>(global::Build.Obj("Options Manager", options));
        optionsManager.languageMenu = global::Build.Hidden("Language Menu", options);
        optionsManager.playGamesManager = playGames;
        optionsManager.googlePlayConnection = global::Build.Text("Google Play Connection", options);
        optionsManager.tutorialSwitchText = global::Build.Text("Tutorial Switch", options);
        optionsManager.musicSwitchText = global::Build.Text("Music Switch", options);
        optionsManager.purchaseSwitchText = global::Build.Text("Purchase Switch", options);
        optionsManager.credits = global::Build.Text("Credits", options);

        GameObject music = global::Build.Obj("Music");
        music.AddComponent<AudioSource>();
        global::Build.Add<music_manager_script>(music);

        global::Build.Add<UnityAdsButton>(global::Build.Obj("Ads"));

        MainMenu_Manager_sc manager = global::Build.Add<MainMenu_Manager_sc>(global::Build.Obj("MainMenuManager"));
        manager.menus = new[] { main, options };
    }
}
