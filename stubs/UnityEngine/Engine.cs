// Stand-in for the Unity engine's player loop. Not part of Unity's API: this is the hook that the host (host/) drives.
// One Frame(): time advances by a fixed step scaled by Time.timeScale; Start for new scripts, 2D trigger messages,
// Update, coroutines, invokes, LateUpdate, OnGUI, then the queued destroys, the PlayerPrefs file and a pending scene
// load. Messages are found by name on each script, private or public, as Unity does; inactive objects and disabled
// scripts get none. An exception in a script is logged and the loop goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of game time in one frame (before Time.timeScale).</summary>
        public static float FrameTime = 0.02f;
        /// <summary>Where Debug.Log and print write.</summary>
        public static TextWriter Output = Console.Out;
        /// <summary>The scene builders, by scene name: SceneManager.LoadScene runs the one named.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool QuitRequested { get; internal set; }
        internal static string activeScene = "";
        internal static string pendingScene;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<MonoBehaviour> awakeQueue = new List<MonoBehaviour>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static List<(Collider2D, Collider2D)> touchingOrder = new List<(Collider2D, Collider2D)>();
        static int loading;

        class Invocation { public MonoBehaviour owner; public string method; public float due; public float rate; }

        /// <summary>Forgets everything: a new run in the same process (tests).</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); awakeQueue.Clear(); touching.Clear(); touchingOrder.Clear();
            activeScene = ""; pendingScene = null; QuitRequested = false; loading = 0;
            Time.Reset(); Input.EndFrame(); PlayerPrefs.Unload(); GUI.clicked = null; AudioSource.Played.Clear();
        }

        internal static IEnumerable<GameObject> SceneObjects() => objects.Where(g => !g.destroyed);
        /// <summary>Every object of the scene, active or not (for the host).</summary>
        public static IEnumerable<GameObject> AllObjects() => SceneObjects().ToList();

        internal static void Register(GameObject go) { if (!go.isAsset) objects.Add(go); }

        /// <summary>Makes an object (with its children) a prefab: out of the scene, copied by Instantiate.</summary>
        public static GameObject MakeAsset(GameObject go)
        {
            go.isAsset = true;
            objects.Remove(go);
            foreach (Transform c in go.transform.children) MakeAsset(c.owner);
            return go;
        }

        internal static void ParentChanged(GameObject go)
        {
            Transform p = go.transform.parentTransform;
            if (p != null && p.owner.isAsset && !go.isAsset) MakeAsset(go);
        }

        // ---- awake / enable ----
        static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed || !mb.owner.activeInHierarchy) return;
            if (loading > 0) { awakeQueue.Add(mb); return; }
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled) Send(mb, "OnEnable");
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb && !c.owner.isAsset) Awaken(mb);
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            if (go.isAsset) return;
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (!mb.owner.activeInHierarchy && now) continue;
                if (now) { if (!mb.awoken) Awaken(mb); else if (mb.enabled) Send(mb, "OnEnable"); }
                else
                {
                    if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
                    StopCoroutines(mb);
                }
            }
        }

        /// <summary>Runs a scene builder (or any setup) with Awake held back until the objects are wired.</summary>
        public static void Build(Action build)
        {
            loading++;
            try { build(); }
            finally { loading--; }
            if (loading == 0)
            {
                List<MonoBehaviour> queued = awakeQueue.ToList();
                awakeQueue.Clear();
                foreach (MonoBehaviour mb in queued) Awaken(mb);
            }
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo FindMethod(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (found != null) break;
            }
            methodCache[(type, name)] = found;
            return found;
        }

        internal static bool HasMethod(MonoBehaviour mb, string name) => FindMethod(mb.GetType(), name) != null;

        /// <summary>Calls a script's method by name, as Unity's messages do; an exception is logged.</summary>
        public static object Send(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            object[] pass = m.GetParameters().Length == args.Length ? args : m.GetParameters().Length == 0 ? null : args;
            try
            {
                object result = m.Invoke(mb, pass);
                if (result is IEnumerator routine && m.ReturnType == typeof(IEnumerator)) StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException e) { LogException(mb, name, e.InnerException); }
            catch (ArgumentException e) { LogException(mb, name, e); }
            return null;
        }

        static void LogException(MonoBehaviour mb, string method, Exception e)
        {
            string where = e.StackTrace?.Split('\n').FirstOrDefault(l => !l.Contains("UnityEngine.") && !l.Contains("System."))?.Trim() ?? "";
            Output.WriteLine($"Exception in {mb.GetType().Name}.{method} ({mb.name}): {e.GetType().Name}: {e.Message} {where}");
        }

        // ---- the loop ----
        public static void Frame()
        {
            Time.Advance(FrameTime);
            List<MonoBehaviour> live = Live();
            StartNew(live);
            Triggers();
            foreach (MonoBehaviour mb in live) if (mb.started && Alive(mb)) Send(mb, "Update");
            RunCoroutines();
            RunInvokes();
            foreach (MonoBehaviour mb in Live()) if (mb.started && Alive(mb)) Send(mb, "LateUpdate");
            foreach (MonoBehaviour mb in Live()) if (mb.started && Alive(mb)) Send(mb, "OnGUI");
            GUI.clicked = null;
            Input.EndFrame();
            RunDestroys();
            PlayerPrefs.Flush();
            if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene(s); }
        }

        /// <summary>Start for the scripts that have not had it: a new object's Start runs before any input reaches it.</summary>
        public static void StartNew() => StartNew(Live());

        static void StartNew(List<MonoBehaviour> live)
        {
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.awoken && Alive(mb)) { mb.started = true; Send(mb, "Start"); }
        }

        static bool Alive(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.owner.activeInHierarchy;

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) list.Add(mb);
            return list;
        }

        /// <summary>Loads a scene now: the scene's objects go (all but DontDestroyOnLoad ones), its builder runs.</summary>
        public static void LoadScene(string name)
        {
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parentTransform == null && !g.keepOnLoad) DestroyNow(g);
            objects.RemoveAll(g => g.destroyed);
            destroyQueue.RemoveAll(d => d.obj.destroyed);
            activeScene = name;
            touching.Clear();
            touchingOrder.Clear();
            Build(build);
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float t) => destroyQueue.Add((obj, Time.time + t));

        static void RunDestroys()
        {
            List<(Object obj, float due)> due = destroyQueue.Where(d => d.due <= Time.time + 1e-6f).ToList();
            destroyQueue.RemoveAll(d => d.due <= Time.time + 1e-6f);
            foreach ((Object obj, float _) in due) if (!obj.destroyed) DestroyNow(obj);
            objects.RemoveAll(g => g.destroyed);
        }

        /// <summary>
        /// Sends neither OnDisable nor OnDestroy to the removed scripts, unlike Unity's Destroy and
        /// scene unload; components are only marked destroyed.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.transform.parentTransform != null && !go.transform.parentTransform.destroyed)
                    go.transform.parentTransform.children.Remove(go.transform);
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                // Destroying a Transform removes its whole object here, while Unity refuses that
                // and logs an error.
                if (c is Transform) { DestroyNow(c.owner); return; }
                c.destroyed = true;
                c.owner.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) MarkDestroyed(child.owner);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner)) co.done = true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.owner.activeInHierarchy) { co.done = true; continue; }
                if (co.waitingFor is float until && Time.time + 1e-6f < until) continue;
                if (co.waitingFor is Coroutine inner && !inner.done) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void Step(Coroutine co)
        {
            co.waitingFor = null;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(co.owner, "coroutine", e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) co.waitingFor = Time.time + w.seconds;
                else if (y is Coroutine c) co.waitingFor = c;
                return;
            }
            co.done = true;
        }

        // ---- invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time, rate = rate });
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            invokes.Any(i => i.owner == (object)owner && i.method == method);

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (inv.due > Time.time + 1e-6f || !inv.owner.owner.activeInHierarchy) continue;
                if (inv.rate < 0) invokes.Remove(inv);
                else inv.due = Math.Max(inv.due + inv.rate, Time.time + (inv.rate > 0 ? 0 : FrameTime));
                Send(inv.owner, inv.method);
            }
        }

        // ---- 2D triggers ----
        static void Triggers()
        {
            List<Collider2D> all = new List<Collider2D>();
            foreach (GameObject g in objects)
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is Collider2D col && col.enabled && !col.destroyed) { col.Refresh(); all.Add(col); }
            // pairs in the order found (the objects' order), so that a run repeats itself
            List<(Collider2D, Collider2D)> found = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if (all[i].owner != all[j].owner && all[i].Overlaps(all[j])) found.Add((all[i], all[j]));
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>(found);
            foreach ((Collider2D a, Collider2D b) in found)
            {
                string msg = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Tell(a, b, msg);
                Tell(b, a, msg);
            }
            foreach ((Collider2D a, Collider2D b) in touchingOrder)
                if (!now.Contains((a, b)) && !a.owner.destroyed && !b.owner.destroyed)
                {
                    Tell(a, b, "OnTriggerExit2D");
                    Tell(b, a, "OnTriggerExit2D");
                }
            touchingOrder = found;
            touching = now;
        }

        static void Tell(Collider2D self, Collider2D other, string message)
        {
            if (self.owner.destroyed || !self.owner.activeInHierarchy) return;
            foreach (Component c in self.owner.components.ToArray())
                if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && mb.started && HasMethod(mb, message))
                    Send(mb, message, other);
        }

        // ---- Instantiate ----
        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation, Transform parent) where T : Object
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.owner;
            if (source == null) return (T)memberwiseClone.Invoke(original, null);
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            loading++;
            GameObject copy;
            try
            {
                copy = CopyTree(source, map);
                copy.name = source.name + "(Clone)";
                if (parent != null) copy.transform.SetParent(parent, false);
                if (position.HasValue) copy.transform.position = position.Value;
                if (rotation.HasValue) copy.transform.rotation = rotation.Value;
                foreach (Object o in map.Values.ToList()) if (o is Component c) Remap(c, map);
            }
            finally { loading--; }
            if (loading == 0)
                foreach (MonoBehaviour mb in copy.GetComponentsInChildren<MonoBehaviour>(true)) Awaken(mb);
            else
                awakeQueue.AddRange(copy.GetComponentsInChildren<MonoBehaviour>(true));
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.activeSelfFlag = source.activeSelfFlag;
            map[source] = copy;
            Transform st = source.transform, ct = copy.transform;
            ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and unserialized ones too, and
                // reference fields other than arrays, generic lists and engine objects, such as
                // dictionaries or plain class instances, stay shared with the original; Unity's
                // Instantiate copies only serialized fields and gives the copy its own instances
                // of serializable classes.
                Component cc = (Component)memberwiseClone.Invoke(c, null);
                cc.owner = copy;
                if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.children)
            {
                GameObject cc = CopyTree(child.owner, map);
                cc.transform.parentTransform = ct;
                ct.children.Add(cc.transform);
            }
            return copy;
        }

        static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out FieldInfo[] f)) return f;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => typeof(Object).IsAssignableFrom(x.FieldType) || x.FieldType.IsArray || (x.FieldType.IsGenericType && typeof(IList).IsAssignableFrom(x.FieldType))));
            return fieldCache[type] = list.ToArray();
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                object v = f.GetValue(c);
                if (v is Object o) { if (map.TryGetValue(o, out Object n)) f.SetValue(c, n); }
                else if (v is Array arr)
                {
                    Array copy = (Array)arr.Clone();
                    for (int i = 0; i < copy.Length; i++)
                        if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object n)) copy.SetValue(n, i);
                    f.SetValue(c, copy);
                }
                else if (v is IList list && v.GetType().IsGenericType)
                {
                    IList copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out Object n) ? n : e);
                    f.SetValue(c, copy);
                }
            }
        }
    }
}
