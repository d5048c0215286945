// The registry of scene builders: each scene name that the code loads, and what the host builds for it.
using System;
using UnityEngine;

static class Scenes
{
    public static void Register()
    {
        Add("Main_Menu", MainMenuScene.Build);
        Add("WavesOT_Mission", BattleScene.Build);
        Add("Campaign_Mission", MissionScenes.Campaign);
        Add("Op01M01", MissionScenes.Op01M01);
        Add("Op01M02", MissionScenes.Op01M02);
        Add("Op01M03", MissionScenes.Op01M03);
        Add("Op01M04", MissionScenes.Op01M04);
        Add("Op01M05", MissionScenes.Op01M05);
        Add("Op01M06", MissionScenes.Op01M06);
        Add("Op01M07", MissionScenes.Op01M07);
        Add("Op01M08", MissionScenes.Op01M08);
        Add("Op01M09", MissionScenes.Op01M09);
        Add("Op01M10", MissionScenes.Op01M10);
        Add("Op01M11", MissionScenes.Op01M11);
        Add("Op01M12", MissionScenes.Op01M12);
        Add("Tutorial", TutorialScene.Build);
        Add("PlayerTank_Prototype", PlayerTankScene.Build);
    }

    /// <summary>Every scene gets the orthographic main camera first.</summary>
    static void Add(string name, Action build) => Engine.Scenes[name] = () => { Build.Camera(); build(); };
}
