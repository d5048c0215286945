// The registry of scene builders: each scene name that the code loads, and what the host builds for it.
using System;
using UnityEngine;

static class Scenes
{
    public static void Register()
    {
        Add("Main_Menu", MainMenuScene.Build);
        Add("WavesOT_Mission", BattleScene.Build);
        Add("PlayerTank_Prototype", PlayerTankScene.Build);
    }

    /// <summary>Every scene gets the orthographic main camera first.</summary>
    static void Add(string name, Action build) => Engine.Scenes[name] = () => { Build.Camera(); build(); };
}
