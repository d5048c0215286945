// Stand-in for the Unity engine's runtime services that the scripts use: Time, Input (set by the host from typed
// commands), Camera (orthographic), Screen, Application, PlayerPrefs (kept in a file), Resources (blank placeholders),
// Debug, Physics (no 3D colliders), IMGUI's GUI.Button, Social and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        internal static void Advance(float step)
        {
            frameCount++;
            deltaTime = step * timeScale;
            time += deltaTime;
            unscaledTime += step;
        }
        internal static void Reset() { time = 0; deltaTime = 0; unscaledTime = 0; timeScale = 1f; frameCount = 0; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow
    }

    /// <summary>Unity's Input; what it reports for a frame is set by the host before that frame.</summary>
    public static class Input
    {
        static readonly bool[] down = new bool[3], up = new bool[3], held = new bool[3];
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static Touch[] touchList = new Touch[0];

        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];
        public static bool GetMouseButton(int button) => held[button];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// A key name that is not in this KeyCode list gives KeyCode.None and so false here, unlike
        /// Unity, which throws an ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKeyDown(string name) => keys.Contains(KeyFromName(name));
        /// <summary>
        /// This is true only in the frame in which the host pressed the key, because EndFrame
        /// clears the set, unlike Unity, where GetKey stays true for every frame the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static Touch[] touches => touchList.ToArray();
        public static int touchCount => touchList.Length;
        public static Touch GetTouch(int index) => touchList[index];

        public static KeyCode KeyFromName(string name) =>
            Enum.TryParse(name.Replace(" ", ""), true, out KeyCode k) ? k : KeyCode.None;

        // ---- the host's side ----
        public static void PressMouse(Vector3 screenPosition) { mousePosition = screenPosition; down[0] = held[0] = true; }
        public static void ReleaseMouse(Vector3 screenPosition) { mousePosition = screenPosition; up[0] = true; held[0] = false; }
        public static void PressKey(KeyCode key) => keys.Add(key);
        public static void SetTouches(params Touch[] list) => touchList = list;
        internal static void EndFrame()
        {
            Array.Clear(down, 0, 3); Array.Clear(up, 0, 3);
            keys.Clear();
            touchList = new Touch[0];
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1600 by 1000, unlike Unity, which reports the real window size.
        /// </summary>
        public static int width => 1600;
        public static int height => 1000;
    }

    /// <summary>An orthographic camera: screen pixels map onto the view rectangle around its position.</summary>
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        Matrix4x4? projection;
        /// <summary>
        /// Until a matrix is set, this returns the default matrix, unlike Unity, which builds the
        /// projection from the camera's size and clip planes.
        /// </summary>
        public Matrix4x4 projectionMatrix { get => projection ?? default; set => projection = value; }

        public static Camera main =>
            Engine.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        void View(out float left, out float right, out float bottom, out float top)
        {
            if (projection.HasValue)
            {
                Matrix4x4 m = projection.Value;
                left = m.left; right = m.right; bottom = m.bottom; top = m.top;
                return;
            }
            float half = orthographicSize, aspect = Screen.width / (float)Screen.height;
            left = -half * aspect; right = half * aspect; bottom = -half; top = half;
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            View(out float l, out float r, out float b, out float t);
            Vector3 c = transform.position;
            return new Vector3(c.x + l + p.x / Screen.width * (r - l), c.y + b + p.y / Screen.height * (t - b), c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            View(out float l, out float r, out float b, out float t);
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x - l) / (r - l) * Screen.width, (p.y - c.y - b) / (t - b) * Screen.height, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
    }

    public enum SystemLanguage { Czech, English, German, French, Spanish, Unknown }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>From the machine's language setting (LANG / LC_ALL: "cs..." is Czech).</summary>
        public static SystemLanguage systemLanguage
        {
            // Any language setting other than one starting with "cs" gives English, so this stub
            // never reports German, French, Spanish or Unknown, unlike Unity.
            get
            {
                string lang = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("cs", StringComparison.OrdinalIgnoreCase) ? SystemLanguage.Czech : SystemLanguage.English;
            }
        }
        /// <summary>Reachable unless the setting GAME_OFFLINE is 1.</summary>
        public static NetworkReachability internetReachability =>
            Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// This only logs the call and sets a flag for the host, unlike a Unity player, which
        /// closes the application.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
        /// <summary>
        /// This only logs the address, unlike Unity, which opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>Kept in a JSON file; its path is set by the host (setting GAME_PREFS), read back at the next start.</summary>
    public static class PlayerPrefs
    {
        public static string FilePath = "playerprefs.json";
        static Dictionary<string, JsonElement> store;
        static bool dirty;

        static Dictionary<string, JsonElement> Store
        {
            get
            {
                if (store == null)
                    store = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, JsonElement>()
                        : new Dictionary<string, JsonElement>();
                return store;
            }
        }
        static void Set(string key, object value) { Store[key] = JsonSerializer.SerializeToElement(value); dirty = true; }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int i) ? i : defaultValue;
        /// <summary>
        /// Any stored number is read back here, including one stored by SetInt, unlike Unity, which
        /// gives the default when the key holds an int.
        /// </summary>
        public static float GetFloat(string key, float defaultValue = 0f) =>
            Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) =>
            Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static bool HasKey(string key) => Store.ContainsKey(key);
        public static void DeleteKey(string key) { dirty |= Store.Remove(key); }
        public static void Save() { dirty = true; Flush(); }

        /// <summary>All keys and values, for the host's "prefs" command.</summary>
        public static IEnumerable<KeyValuePair<string, string>> All() =>
            Store.OrderBy(k => k.Key, StringComparer.Ordinal).Select(k => new KeyValuePair<string, string>(k.Key, k.Value.ToString()));
        internal static void Flush()
        {
            if (!dirty || store == null) return;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
            dirty = false;
        }
        internal static void Unload() { Flush(); store = null; }
    }

    /// <summary>Resources.Load gives a blank placeholder named after the path when its placeholder file ships in
    /// the Resources folder beside the program; else null, as Unity does.</summary>
    public static class Resources
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.GetDirectoryName(Path.Combine(Root, path)), file = Path.GetFileName(path);
            if (!Directory.Exists(dir) || !Directory.EnumerateFiles(dir, file + ".*").Any()) return null;
            if (typeof(T).IsAssignableFrom(typeof(Sprite))) return new Sprite { name = path } as T;
            // Any type that a Sprite cannot be assigned to gives null even when the file exists,
            // unlike Unity, which loads assets of any type.
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Output.WriteLine(message);
        public static void LogWarning(object message) => Engine.Output.WriteLine("Warning: " + message);
        public static void LogError(object message) => Engine.Output.WriteLine("Error: " + message);
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    /// <summary>3D physics: the game has no 3D colliders, so a ray hits nothing.</summary>
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { hitInfo = default; return false; }
    }

    /// <summary>IMGUI: a button is "clicked" in the frame in which the host clicks its label.</summary>
    public static class GUI
    {
        public static string clicked;
        public static bool Button(Rect position, string text)
        {
            if (clicked != text) return false;
            clicked = null;
            return true;
        }
    }

    /// <summary>Passes every call to the active platform (PlayGamesPlatform.Activate sets it).</summary>
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active?.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active == null) callback?.Invoke(false); else Active.ReportScore(score, board, callback);
        }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Active == null) callback?.Invoke(false); else Active.ReportProgress(achievementID, progress, callback);
        }
        public static void ShowAchievementsUI() => Active?.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active?.ShowLeaderboardUI();
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        string userName { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}
