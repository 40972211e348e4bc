// Stand-in for UnityEngine (not the real engine): the frame loop the host drives (Engine), scene loading,
// message dispatch, coroutines, destruction, the plain text renderer, Time and Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();

        static TextWriter log, errorLog;
        /// <summary>Writer for Debug.Log (default: the current Console.Out). Set to TextWriter.Null to silence.</summary>
        public static TextWriter Log { get => log ?? Console.Out; set => log = value; }
        /// <summary>Writer for errors and exceptions caught in component messages (default: the current Console.Error).</summary>
        public static TextWriter ErrorLog { get => errorLog ?? Console.Error; set => errorLog = value; }
        /// <summary>Number of exceptions/errors logged since the last Reset, and the last exception.</summary>
        public static int ErrorCount { get; private set; }
        public static Exception LastError { get; private set; }
        public static bool QuitRequested { get; set; }

        internal static void Register(GameObject go) => objects.Add(go);

        // ---------------- frame loop ----------------
        public static void Frame()
        {
            SceneManagement.SceneManager.ApplyPending();
            Time.frameCount++;
            Time.timeD += Time.deltaTime;
            RunStarts();
            foreach (var mb in behaviours.ToArray())
                if (mb.started && IsLive(mb)) Call(mb, "Update");
            TickCoroutines();
            DG.Tweening.DOTween.Tick(Time.deltaTime);
            FlushDestroy();
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static void RunSeconds(float s) => RunFrames((int)Math.Ceiling(s / Time.deltaTime - 1e-4));

        public static void Reset()
        {
            foreach (var g in Roots().ToList()) DestroyNow(g);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            DG.Tweening.DOTween.KillAll();
            SceneManagement.SceneManager.ResetState();
            Time.timeD = 0; Time.frameCount = 0;
            Input.mousePosition = Vector3.zero;
            QuitRequested = false;
            ErrorCount = 0; LastError = null;
        }

        internal static void Quit()
        {
            QuitRequested = true;
            foreach (var g in Roots().ToList()) DestroyNow(g);
        }

        static bool IsLive(MonoBehaviour mb) => !mb.destroyed && mb.on && mb.go != null && mb.go.activeInHierarchy;

        internal static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var todo = behaviours.Where(mb => !mb.started && mb.awoken && IsLive(mb)).ToList();
                if (todo.Count == 0) return;
                foreach (var mb in todo)
                {
                    if (mb.started || !IsLive(mb)) continue;
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator e) StartCo(mb, e);
                }
            }
        }

        // ---------------- messages ----------------
        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (messageCache.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
                if (m != null) break;
            }
            return messageCache[(type, name)] = m;
        }

        /// <summary>Invokes a message by name if the component declares it; exceptions are logged, not thrown.</summary>
        internal static object Call(MonoBehaviour mb, string message)
        {
            var m = FindMessage(mb.GetType(), message);
            if (m == null) return null;
            try { return m.Invoke(mb, null); }
            catch (TargetInvocationException ex) { LogException(ex.InnerException ?? ex); }
            return null;
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
        }

        internal static void ActivationChanged(GameObject g, bool was)
        {
            bool now = g.activeInHierarchy;
            if (was != now) Walk(g, now);
        }

        static void Walk(GameObject g, bool now)
        {
            foreach (var c in g.comps.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (now) Wake(mb);
                else
                {
                    if (mb.awoken && mb.on) Call(mb, "OnDisable");
                    StopCoroutinesOf(mb);
                }
            }
            foreach (var k in g.tr.kids.ToArray())
                if (k.go.selfActive && !k.go.destroyed) Walk(k.go, now);
        }

        internal static void LogException(Exception e)
        {
            ErrorCount++; LastError = e;
            ErrorLog.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }
        internal static void LogError(string message)
        {
            ErrorCount++; LastError = new UnityException(message);
            ErrorLog.WriteLine(message);
        }

        // ---------------- coroutines ----------------
        internal static Coroutine StartCo(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) { LogError("Coroutine is null"); return null; }
            if (owner.go == null || !owner.go.activeInHierarchy)
            {
                LogError("Coroutine couldn't be started because the game object '" + owner.go?.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co.stepFrame = Time.frameCount;
            co.waitFor = null;
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; return; }
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { LogException(e); co.done = true; return; }
                if (!moved) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitFor = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.timeD + w.seconds;
                return;
            }
        }

        static void TickCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || co.stepFrame == Time.frameCount) continue;
                if (Object.Dead(co.owner) || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
                // Only WaitForSeconds makes a coroutine wait here; any other yielded value resumes
                // it on the next frame. That includes null and a Coroutine returned by
                // StartCoroutine. In Unity, yielding a Coroutine waits until that coroutine has
                // finished. A yielded IEnumerator is still run to its end first, because Step
                // pushes it onto the stack.
                bool ready = co.waitFor switch
                {
                    WaitForSeconds _ => Time.timeD >= co.resumeAt - 1e-6,
                    _ => true,
                };
                if (ready) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void StopCoroutinesOf(MonoBehaviour mb)
        {
            foreach (var c in coroutines) if (c.owner == (object)mb) c.done = true;
        }

        // ---------------- destruction ----------------
        internal static void DestroyLater(Object obj)
        {
            if (!Object.Dead(obj) && !pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        static void FlushDestroy()
        {
            for (int guard = 0; pendingDestroy.Count > 0 && guard < 100; guard++)
            {
                var batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var o in batch) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.Dead(obj)) return;
            switch (obj)
            {
                case GameObject g: DestroyObject(g); break;
                case Transform _: LogError("Destroying the transform component is not permitted."); break;
                case Component c:
                    if (c is MonoBehaviour mb && mb.awoken)
                    {
                        if (mb.on && mb.go.activeInHierarchy) Call(mb, "OnDisable");
                        Call(mb, "OnDestroy");
                    }
                    c.destroyed = true;
                    c.go.comps.Remove(c);
                    if (c is MonoBehaviour m2) { behaviours.Remove(m2); StopCoroutinesOf(m2); }
                    break;
                default: obj.destroyed = true; break;
            }
        }

        static void DestroyObject(GameObject g)
        {
            if (g.dying) return;
            var all = new List<GameObject>();
            Collect(g, all);
            foreach (var x in all) x.dying = true;
            foreach (var x in all.Where(x => x.activeInHierarchy).ToList())
                foreach (var mb in x.comps.OfType<MonoBehaviour>().ToList())
                    if (mb.awoken && mb.on && !mb.destroyed) Call(mb, "OnDisable");
            foreach (var x in all)
                foreach (var mb in x.comps.OfType<MonoBehaviour>().ToList())
                    if (mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
            g.tr.parentT?.kids.Remove(g.tr);
            g.tr.parentT = null;
            foreach (var x in all)
            {
                x.destroyed = true;
                foreach (var c in x.comps) c.destroyed = true;
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            foreach (var c in coroutines) if (c.owner.destroyed) c.done = true;
        }

        static void Collect(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (var k in g.tr.kids) Collect(k.go, into);
        }

        // ---------------- queries ----------------
        internal static IEnumerable<GameObject> Roots() => objects.Where(o => !o.destroyed && o.tr.parentT == null);

        /// <summary>Alive GameObjects in scene order (roots in creation order, each followed by its children), inactive ones included.</summary>
        public static List<GameObject> AllObjects
        {
            get
            {
                var list = new List<GameObject>();
                foreach (var r in Roots().ToList()) Collect(r, list);
                return list;
            }
        }

        public static GameObject Find(string name) => AllObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public static List<GameObject> FindAll(string name) => AllObjects.Where(o => o.name == name && o.activeInHierarchy).ToList();

        /// <summary>Makes an inactive-in-hierarchy template ("prefab"): kept out of the frame loop and Screen(),
        /// never Awake, but clones made by Instantiate are active. Build its children by SetParent before AddComponent.</summary>
        public static GameObject NewPrefab(string name, params Type[] components)
        {
            var holder = objects.FirstOrDefault(o => !o.destroyed && o.name == "[prefabs]" && o.tr.parentT == null);
            if (holder == null) { holder = new GameObject("[prefabs]"); holder.SetActive(false); }
            var go = new GameObject(name);
            go.tr.SetParent(holder.tr, false);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        // ---------------- input delivery ----------------
        /// <summary>Calls the message (e.g. "OnMouseDown") on every enabled MonoBehaviour of an active object that declares it.</summary>
        public static bool SendMouse(GameObject go, string message)
        {
            RunStarts();
            if (Object.Dead(go) || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (var mb in go.comps.OfType<MonoBehaviour>().ToList())
                if (IsLive(mb) && FindMessage(mb.GetType(), message) != null) { any = true; Call(mb, message); }
            return any;
        }

        /// <summary>IPointerClickHandler.OnPointerClick on the first object up the parent chain that has one
        /// (a Button invokes onClick when interactable, a Toggle flips isOn).</summary>
        public static bool Click(GameObject go)
        {
            for (var g = go; !Object.Dead(g); g = g.tr.parentT?.go)
                if (Dispatch<EventSystems.IPointerClickHandler>(g, (h, e) => h.OnPointerClick(e))) return true;
            return false;
        }
        public static bool PointerEnter(GameObject go) => Dispatch<EventSystems.IPointerEnterHandler>(go, (h, e) => h.OnPointerEnter(e));
        public static bool PointerExit(GameObject go) => Dispatch<EventSystems.IPointerExitHandler>(go, (h, e) => h.OnPointerExit(e));

        static bool Dispatch<T>(GameObject go, Action<T, EventSystems.PointerEventData> act) where T : class
        {
            RunStarts();
            if (Object.Dead(go) || !go.activeInHierarchy) return false;
            var handlers = go.comps.Where(c => c is T && !(c is Behaviour b && !b.on)).ToList();
            foreach (var h in handlers)
            {
                var data = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { position = Input.mousePosition };
                try { act(h as T, data); }
                catch (Exception e) { LogException(e); }
            }
            return handlers.Count > 0;
        }

        // ---------------- plain renderer ----------------
        /// <summary>What the screen shows: one line per active object with text or a graphic.
        /// "[world] parent/name (x, y) text [sprite: s]" for world objects, then "[ui] parent/name: text [widget state]"
        /// (a button's/toggle's child label is shown inside its bracket: "[button: 确定]")
        /// for UI objects (an object is UI when it or an ancestor has a RectTransform).</summary>
        public static string Screen()
        {
            var world = new List<string>();
            var ui = new List<string>();
            var all = AllObjects;
            // Texts that only mirror a widget's state (input text, dropdown caption) are shown with the widget.
            var mirrors = new HashSet<object>(all.SelectMany(g => g.comps)
                .Select(c => c is UI.InputField f ? f.textComponent : c is UI.Dropdown d ? (object)d.captionText : null)
                .Where(t => t != null));
            // A button's or toggle's label (a text on a direct child) is shown on the widget's line.
            string Label(GameObject g)
            {
                foreach (var k in g.tr.kids)
                {
                    if (!k.go.activeInHierarchy) continue;
                    var t = k.go.comps.FirstOrDefault(c => c is UI.Text || c is TMPro.TMP_Text);
                    if (t == null) continue;
                    mirrors.Add(t);
                    return ": " + Clean(t is UI.Text ut ? ut.text : ((TMPro.TMP_Text)t).text);
                }
                return "";
            }
            foreach (var g in all)
                if (g.activeInHierarchy && g.comps.Any(c => c is UI.Button || c is UI.Toggle)) Label(g);
            foreach (var g in all)
            {
                if (!g.activeInHierarchy || g.name == "[prefabs]") continue;
                var parts = new List<string>();
                foreach (var c in g.comps)
                {
                    switch (c)
                    {
                        case TextMesh tm when tm.text != "" && tm.color.a > 0: parts.Add(Clean(tm.text)); break;
                        case UI.InputField f: parts.Add("[input: " + f.text + "]"); break;
                        case UI.Dropdown d:
                            parts.Add("[dropdown: " + d.Caption() + " (" + d.value + "/" + d.options.Count + ")" + (d.interactable ? "" : " disabled") + "]"); break;
                        case UI.Toggle t: parts.Add("[toggle " + (t.isOn ? "on" : "off") + Label(g) + "]"); break;
                        case UI.Slider s: parts.Add("[slider " + F(s.value) + " in " + F(s.minValue) + ".." + F(s.maxValue) + "]"); break;
                        case UI.Button b: parts.Add((b.interactable ? "[button" : "[button disabled") + Label(g) + "]"); break;
                        case UI.Text t when t.text != "" && !mirrors.Contains(t) && t.color.a > 0: parts.Add(Clean(t.text)); break;
                        case TMPro.TMP_Text t when !string.IsNullOrEmpty(t.text) && t.color.a > 0 && !mirrors.Contains(t): parts.Add(Clean(t.text)); break;
                        case UI.Image i when i.sprite != null && i.color.a > 0: parts.Add("[image: " + i.sprite.name + "]"); break;
                        case SpriteRenderer sr when sr.sprite != null && sr.color.a > 0: parts.Add("[sprite: " + sr.sprite.name + "]"); break;
                    }
                }
                if (parts.Count == 0) continue;
                string label = (g.tr.parentT != null ? g.tr.parentT.name + "/" : "") + g.name;
                bool isUi = false;
                for (var t = g.tr; t != null; t = t.parentT) if (t is RectTransform) { isUi = true; break; }
                if (isUi) ui.Add("[ui] " + label + ": " + string.Join(" ", parts));
                else
                {
                    var p = g.tr.position;
                    world.Add("[world] " + label + " (" + F(p.x) + ", " + F(p.y) + ") " + string.Join(" ", parts));
                }
            }
            return string.Join(Environment.NewLine, world.Concat(ui));
        }

        static string F(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
        static string Clean(string s) =>
            Regex.Replace(Regex.Replace(s, @"<br>|\r?\n", " / "), "<[^>]+>", "").Trim();
    }

    public static class Time
    {
        internal static double timeD;
        public static float time => (float)timeD;
        /// <summary>
        /// The step is fixed at 0.05 seconds, whereas Unity's deltaTime varies from frame to frame.
        /// So RunSeconds(1) runs exactly 20 frames. A WaitForSeconds(0.12) started at time t
        /// resumes on the first tick where the clock has reached t + 0.12, which is three frames
        /// later at t + 0.15.
        /// </summary>
        public static float deltaTime => 0.05f;
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.WriteLine(message);
        public static void LogError(object message) => Engine.LogError(message?.ToString());
        public static void LogException(Exception exception) => Engine.LogException(exception);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pending, active = "";

        public static void Register(string sceneName, Action build) => builders[sceneName] = build;
        /// <summary>Deferred to the start of the next Engine.Frame().</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;
        /// <summary>Unloads the current scene (all objects but the DontDestroyOnLoad ones) and builds the named scene at once.</summary>
        public static void LoadSceneNow(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out var build))
            {
                Engine.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been registered.");
                return;
            }
            foreach (var g in Engine.Roots().Where(g => !g.keep).ToList()) Engine.DestroyNow(g);
            active = sceneName;
            build();
        }
        public static Scene GetActiveScene() => new Scene { name = active };

        internal static void ApplyPending()
        {
            if (pending == null) return;
            var s = pending;
            pending = null;
            LoadSceneNow(s);
        }
        internal static void ResetState() { pending = null; active = ""; }
    }
}
