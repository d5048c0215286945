// The host: starts the game at Main_Menu and turns typed commands into input for the player loop (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text commands. The constructor resets Engine, sends its output to the given
/// writer, points PlayerPrefs at the given file, seeds the random generator, clears the Play Games
/// scores and achievements and registers the scene builders. Start then loads Main_Menu. Execute
/// turns each line into mouse, touch, key, GUI, button or store input, each followed by one or more
/// Engine.Frame calls, or into a printed report. Stop saves the prefs.
/// </summary>
public class GameHost
{
    /// <summary>
    /// The same writer is given to Engine.Output, so the host's replies and the engine's output
    /// share one stream in order.
    /// </summary>
    readonly TextWriter output;
    /// <summary>
    /// Set by the quit command or after any command once Engine.QuitRequested is true; Program's
    /// read loop stops on it.
    /// </summary>
    public bool Done { get; private set; }

    public GameHost(TextWriter output, string prefsPath, int seed)
    {
        this.output = output;
        Engine.Reset();
        Engine.Output = output;
        PlayerPrefs.FilePath = prefsPath;
        // With the same seed and the same commands, UnityEngine.Random gives the same sequence, so
        // a run can be repeated.
        UnityEngine.Random.InitState(seed);
        GooglePlayGames.PlayGamesPlatform.Instance.Scores.Clear();
        GooglePlayGames.PlayGamesPlatform.Instance.Achievements.Clear();
        Scenes.Register();
    }

    public void Start()
    {
        // One frame runs after the load, before the first command is read.
        Engine.LoadScene("Main_Menu");
        Engine.Frame();
    }

    /// <summary>
    /// Writes PlayerPrefs to the file set in the constructor; Program calls this once, after its
    /// loop ends.
    /// </summary>
    public void Stop() => PlayerPrefs.Save();

    /// <summary>
    /// Parses with the invariant culture, so "0.5" reads the same on any locale; text that is not a
    /// number raises FormatException, which Execute reports as a bad command.
    /// </summary>
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    public void Execute(string line)
    {
        // Empty entries are dropped, so "  tap  1 2 " gives ["tap", "1", "2"]; a blank line or one
        // starting with # does nothing.
        string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0 || a[0].StartsWith("#")) return;
        // The text after the command word with its inner spaces kept, for gui and show, whose
        // names may hold spaces: "show Wave Banner" gives "Wave Banner".
        string rest = line.Trim().Substring(a[0].Length).Trim();
        // in Unity a new object's Awake and Start run before any input reaches it
        Engine.StartNew();
        // A missing argument ("tap 1") raises IndexOutOfRangeException and text that is not a
        // number raises FormatException; both print "Bad command" and the loop goes on, while
        // other exceptions are not caught here.
        try
        {
            switch (a[0])
            {
                case "tap": Tap(F(a[1]), F(a[2])); break;
                case "swipe": Swipe(F(a[1]), F(a[2]), F(a[3]), F(a[4])); break;
                case "key": Input.PressKey(Input.KeyFromName(a[1])); Engine.Frame(); break;
                // The third token is the method and every token after it is joined into one
                // argument, so "press X SetName Big Tank" passes "Big Tank".
                case "press": Press(a[1], a.Length > 2 ? a[2] : null, a.Length > 3 ? string.Join(" ", a.Skip(3)) : null); break;
                // The whole rest of the line is stored in GUI.clicked before one frame runs.
                case "gui": GUI.clicked = rest; Engine.Frame(); break;
                case "buy": Buy(a[1]); break;
                case "wait": Wait(F(a[1])); break;
                case "show": Show(rest); break;
                case "prefs": Prefs(a); break;
                case "scene": output.WriteLine("Scene: " + SceneManager.GetActiveScene().name); break;
                case "load": SceneManager.LoadScene(a[1]); Engine.Frame(); Engine.Frame(); break;
                case "quit": Done = true; break;
                default: output.WriteLine("Unknown command: " + a[0]); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            output.WriteLine("Bad command: " + line);
        }
        // Checked after every command, a bad one included, so a quit the game asks for ends the
        // loop on the next check.
        if (Engine.QuitRequested) Done = true;
    }

    /// <summary>
    /// Commands give world coordinates; the main camera maps them to screen pixels. Each registered
    /// scene creates that camera before its builder runs.
    /// </summary>
    static Vector3 Screen(float x, float y) => Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));

    /// <summary>
    /// The mouse and a one-tap touch are set together, so scripts that read either one see a press
    /// in one frame and a release in the next.
    /// </summary>
    void Tap(float x, float y)
    {
        Vector3 p = Screen(x, y);
        Input.PressMouse(p);
        Input.SetTouches(new Touch { position = p, phase = TouchPhase.Began, tapCount = 1 });
        Engine.Frame();
        Input.ReleaseMouse(p);
        Input.SetTouches(new Touch { position = p, phase = TouchPhase.Ended, tapCount = 1 });
        Engine.Frame();
    }

    void Swipe(float x1, float y1, float x2, float y2)
    {
        // 0.6 s with the finger down: the player tank drives only on moves that come 0.3 s after the touch began
        const int steps = 30;
        // last keeps the previous point, so each Moved touch carries only the step's delta.
        Vector3 from = Screen(x1, y1), to = Screen(x2, y2), last = from;
        Input.PressMouse(from);
        Input.SetTouches(new Touch { position = from, phase = TouchPhase.Began });
        Engine.Frame();
        // The loop starts at 1 and ends at steps, so the last point is exactly the end: a
        // 300-pixel swipe moves 10 pixels in each of the 30 frames.
        for (int i = 1; i <= steps; i++)
        {
            Vector3 p = Vector3.Lerp(from, to, i / (float)steps);
            Input.mousePosition = p;
            Input.SetTouches(new Touch { position = p, deltaPosition = p - last, phase = TouchPhase.Moved });
            last = p;
            Engine.Frame();
        }
        Input.ReleaseMouse(to);
        Input.SetTouches(new Touch { position = to, phase = TouchPhase.Ended });
        Engine.Frame();
    }

    void Wait(float seconds)
    {
        // Rounded to whole frames and never fewer than one, so "wait 0" still runs a frame; the
        // loop ends early once the game asks to quit.
        int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
        for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
    }

    /// <summary>A UI button: calls that public method of a script on the active object, as the scene's button would.</summary>
    void Press(string objectName, string method, string arg)
    {
        // a purchase is had only through the store (buy)
        if (method == "PurchaseSucces" || method == "PurchaseSwitch") { output.WriteLine(method + " refused: a product is bought through the store (buy PRODUCT)"); return; }
        // An exact name is tried first; otherwise any active object whose spaces read as
        // underscores matches, so "Pause_Menu" finds "Pause Menu", since a token cannot hold a
        // space.
        GameObject go = GameObject.Find(objectName) ?? AllObjects().FirstOrDefault(g => g.activeInHierarchy && g.name.Replace(' ', '_') == objectName);
        if (go == null) { output.WriteLine("No active object: " + objectName); return; }
        Button button = go.GetComponent<Button>();
        if (button != null && !button.interactable) { output.WriteLine(go.name + " is not interactable"); return; }
        // With no method given, the Button's onClick listeners run; an object without a Button
        // only gets a frame.
        if (method == null) { button?.onClick.Invoke(); Engine.Frame(); return; }
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            // Components are searched in order, and the first public instance method with this
            // name that takes no parameter (no argument) or exactly one parameter (an argument) is
            // used.
            MethodInfo m = mb.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
            if (m == null) continue;
            // The argument text is converted to the parameter's type with the invariant culture:
            // "3" becomes int 3 for an int parameter, while "abc" raises FormatException, which is
            // reported as a bad command.
            object[] args = arg == null ? new object[0]
                : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            Engine.Send(mb, method, args);
            Engine.Frame();
            return;
        }
        output.WriteLine("No public method " + method + " on " + objectName);
    }

    /// <summary>A shop purchase through the store stand-in, which answers unpaid.</summary>
    void Buy(string product)
    {
        // The shop is found by its script's type name on any object Engine lists; the first one
        // found is used.
        MonoBehaviour market = AllObjects().SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(m => m.GetType().Name == "Market_menu_manager");
        if (market == null) { output.WriteLine("No shop in this scene"); return; }
        // The store answers through one of two callbacks: success sends PurchaseSucces with the
        // product kind to the shop, failure sends PurchaseUnsucces.
        Store.AppStore.Purchase(product, kind => Engine.Send(market, "PurchaseSucces", kind), () => Engine.Send(market, "PurchaseUnsucces"));
        Engine.Frame();
    }

    static IEnumerable<GameObject> AllObjects() => Engine.AllObjects();

    void Show(string name)
    {
        // Unlike press, show does no underscore matching: the name must match exactly, with
        // spaces.
        GameObject go = GameObject.Find(name) ?? AllObjects().FirstOrDefault(g => g.name == name);
        if (go == null) { output.WriteLine("No object: " + name); return; }
        Vector3 p = go.transform.position;
        // Prints the name, the state and the world position to two decimals, such as "Score:
        // active at (-2.00, 4.80)".
        output.WriteLine($"{go.name}: {(go.activeInHierarchy ? "active" : "inactive")} at ({p.x.ToString("0.00", CultureInfo.InvariantCulture)}, {p.y.ToString("0.00", CultureInfo.InvariantCulture)})");
        // Inactive children are listed too and marked; a text's line breaks print as " | " so each
        // entry stays on one line.
        foreach (Text t in go.GetComponentsInChildren<Text>(true))
            output.WriteLine($"  {t.name}{(t.gameObject.activeInHierarchy ? "" : " (inactive)")}: {t.text.Replace("\n", " | ")}");
        // An image with a sprite prints the sprite's name; one without prints its fill amount
        // instead, as "(fill): 0.50".
        foreach (Image i in go.GetComponentsInChildren<Image>(true))
            output.WriteLine(i.sprite != null ? $"  {i.name} (image{(i.gameObject.activeInHierarchy ? "" : ", inactive")}): {i.sprite.name}"
                : $"  {i.name} (fill): {i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)}");
    }

    void Prefs(string[] a)
    {
        // With a key and a value the pref is written; a lone "prefs" lists every pref.
        if (a.Length >= 3)
        {
            // what the shop sells stays bought through the store
            if (a[1] == "additionalarmor" || a[1] == "recruitsapper" || a[1] == "generalofarmies") { output.WriteLine(a[1] + " is bought in the shop"); return; }
            // The value tokens are joined again, so a value with spaces survives, though several
            // spaces become one.
            string value = string.Join(" ", a.Skip(2));
            // a quoted value is a string, even when it is digits (the medal and campaign strings)
            if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"') PlayerPrefs.SetString(a[1], value.Substring(1, value.Length - 2));
            else if (int.TryParse(value, out int i)) PlayerPrefs.SetInt(a[1], i); else PlayerPrefs.SetString(a[1], value);
            return;
        }
        foreach (KeyValuePair<string, string> kv in PlayerPrefs.All()) output.WriteLine(kv.Key + " = " + kv.Value);
    }
}
