// Starts the host in-process with its own PlayerPrefs file and a fixed random seed, and feeds it typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

sealed class HostRun : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
    readonly GameHost host;

    /// <summary>Prefs stored before the game starts, as an earlier run would have left them.</summary>
    public HostRun(params (string key, object value)[] prefs)
    {
        host = new GameHost(output, prefsFile, 1234);
        foreach ((string key, object value) in prefs)
            if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, value.ToString());
        host.Start();
    }

    /// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
    public string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string c in commands) host.Execute(c);
        return output.ToString();
    }

    /// <summary>A new game, loaded straight into the battle.</summary>
    public static HostRun Battle(params (string, object)[] prefs)
    {
        HostRun game = new HostRun(prefs);
        game.Do("load WavesOT_Mission");
        return game;
    }

    /// <summary>Buys a product in the shop of the main menu, with the store stand-in set to paid for this one purchase.</summary>
    public void BuyInShop(string product)
    {
        Store.AppStore.SetPaidForTest(true);
        try { Do("press MainMenuManager ChangeMenu market", "buy " + product); }
        finally { Store.AppStore.SetPaidForTest(false); }
    }

    /// <summary>A number as the typed commands take it.</summary>
    public static string F(float v) => v.ToString("0.00", CultureInfo.InvariantCulture);

    /// <summary>A vehicle of the spawner (tank01 Pz38 .. tank07 Blitz) at a point, at the given speed; the spawner
    /// is stopped and the field cleared.</summary>
    public static GameObject Vehicle(string slot, float x, float y, float speed = 0)
    {
        Create_tank_sc spawner = GameObject.FindWithTag("tankconstructor").GetComponent<Create_tank_sc>();
        spawner.enabled = false;
        foreach (GameObject t in GameObject.FindGameObjectsWithTag("Tank")) UnityEngine.Object.Destroy(t);
        GameObject prefab = (GameObject)typeof(Create_tank_sc).GetField(slot).GetValue(spawner);
        GameObject v = UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
        MonoBehaviour main = v.GetComponents<MonoBehaviour>().First(m => m.GetType().Name.EndsWith("_Main_scrpt"));
        main.GetType().GetField("tankSpeed").SetValue(main, speed);
        Engine.Frame();
        v.transform.rotation = Quaternion.identity;
        return v;
    }

    public static GameController Controller => GameObject.FindWithTag("GameController").GetComponent<GameController>();

    public int Int(string key) => PlayerPrefs.GetInt(key);
    public string Str(string key) => PlayerPrefs.GetString(key);

    public void Dispose()
    {
        host.Stop();
        Engine.Reset();
        File.Delete(prefsFile);
    }
}
