// Stand-in for UnityEngine (not the real engine): Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform/RectTransform, Instantiate (hierarchy clone with reference remapping) and coroutine handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class UnityException : Exception { public UnityException(string message) : base(message) { } }

    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public virtual string name { get => objName; set => objName = value ?? ""; }

        internal static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
        // Unity's "fake null": a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            bool dx = Dead(x), dy = Dead(y);
            return dx || dy ? dx && dy : ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => !Dead(exists);
        /// <summary>
        /// Equals here is plain reference identity, so a destroyed object never Equals null, unlike
        /// Unity, whose Equals follows the same destroyed-equals-null rule as ==.
        /// </summary>
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Engine.DestroyLater(obj);
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (Dead(go)) return;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => CloneObject(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => CloneObject(original, parent, true);

        static T CloneObject<T>(T original, Transform parent, bool useParent) where T : Object
        {
            if (Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return (T)(Object)Cloner.Clone(go, parent, useParent);
            // Any original that is not a GameObject, such as a component, throws here, unlike
            // Unity, which clones the component's whole GameObject and returns the matching
            // component of the copy.
            throw new NotSupportedException("This stand-in only instantiates GameObjects.");
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal Transform tr;
        internal bool selfActive = true, keep, dying;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            tr = new Transform();
            Attach(tr);
            Engine.Register(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => !destroyed && selfActive && (tr.parentT == null || tr.parentT.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (selfActive == value || destroyed) return;
            bool was = activeInHierarchy;
            selfActive = value;
            Engine.ActivationChanged(this, was);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            comps.Add(c);
            if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
        }

        public T GetComponent<T>()
        {
            foreach (var c in comps) if (!c.destroyed && c is T t) return t;
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var k in tr.kids)
            {
                var r = k.gameObject.GetComponentInChildren<T>();
                if (r != null) return r;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(tr is RectTransform)) ReplaceTransform();
                return tr;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
            return c;
        }

        // A UI object's Transform is a RectTransform: swap it in place, keeping parent, children and values.
        internal void ReplaceTransform()
        {
            var old = tr;
            var rt = new RectTransform { lpos = old.lpos, lscale = old.lscale, leuler = old.leuler, parentT = old.parentT };
            rt.kids.AddRange(old.kids);
            foreach (var k in rt.kids) k.parentT = rt;
            if (old.parentT != null) old.parentT.kids[old.parentT.kids.IndexOf(old)] = rt;
            rt.go = this;
            comps[comps.IndexOf(old)] = rt;
            tr = rt;
            old.destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go?.name; set { if (go != null) go.name = value; } }
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        internal bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                // Only disabling raises a message here; setting enabled back to true never calls
                // OnEnable, unlike Unity, which calls it when the GameObject is active in the
                // hierarchy.
                if (!value && this is MonoBehaviour mb && mb.awoken && go != null && go.activeInHierarchy)
                    Engine.Call(mb, "OnDisable");
            }
        }
        public bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCo(this, routine);
        public Coroutine StartCoroutine(string methodName)
        {
            var m = Engine.FindMessage(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Engine.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator e;
            try { e = (IEnumerator)m.Invoke(this, null); }
            catch (TargetInvocationException ex) { Engine.LogException(ex.InnerException ?? ex); return null; }
            return Engine.StartCo(this, e);
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal double resumeAt;
        internal int stepFrame;
        internal bool done;
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> kids = new List<Transform>();
        internal Vector3 lpos, lscale = Vector3.one, leuler;

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public int childCount => kids.Count;
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= kids.Count) throw new UnityException("Transform child out of bounds");
            return kids[index];
        }
        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var k in cur.kids) if (k.name == part) { next = k; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            for (var a = p; a != null; a = a.parentT)
                if (a == (object)this) throw new UnityException("Cannot parent a transform to itself or its child");
            Vector3 wp = position, ws = lossyScale, we = eulerAngles;
            bool was = go.activeInHierarchy;
            parentT?.kids.Remove(this);
            parentT = p;
            p?.kids.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                eulerAngles = we;
                lscale = p == null ? ws : Div(ws, p.lossyScale);
            }
            Engine.ActivationChanged(go, was);
        }

        static Vector3 Div(Vector3 a, Vector3 s) =>
            new Vector3(s.x == 0 ? a.x : a.x / s.x, s.y == 0 ? a.y : a.y / s.y, s.z == 0 ? a.z : a.z / s.z);

        public Vector3 localPosition { get => lpos; set => lpos = value; }
        public Vector3 localScale { get => lscale; set => lscale = value; }
        public Vector3 lossyScale => parentT == null ? lscale : Vector3.Scale(parentT.lossyScale, lscale);
        // World position: parent's position plus the local offset scaled by the parent's scale (rotation ignored).
        public Vector3 position
        {
            get => parentT == null ? lpos : parentT.position + Vector3.Scale(parentT.lossyScale, lpos);
            set => lpos = parentT == null ? value : Div(value - parentT.position, parentT.lossyScale);
        }
        public Vector3 eulerAngles
        {
            // World rotation is the parent's Euler angles plus the local ones, unlike Unity, which
            // composes rotations as quaternions, so results differ once rotations about several
            // axes combine.
            get => parentT == null ? leuler : parentT.eulerAngles + leuler;
            set => leuler = parentT == null ? value : value - parentT.eulerAngles;
        }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>
        /// anchoredPosition is just the local x and y here, unlike Unity, where it is the pivot's
        /// offset from the anchor reference point and so depends on anchors and pivot.
        /// </summary>
        public Vector2 anchoredPosition { get => new Vector2(lpos.x, lpos.y); set => lpos = new Vector3(value.x, value.y, lpos.z); }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
    }

    // Instantiate: clone a hierarchy; components are created fresh (field initializers run), then serialized
    // fields are copied, remapping references into the original hierarchy onto the clone's counterparts.
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static GameObject Clone(GameObject src, Transform parent, bool useParent)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            var root = Build(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            if (useParent && parent != null)
            {
                root.tr.parentT = parent;
                parent.kids.Add(root.tr);
            }
            else
            {
                root.tr.lpos = src.tr.position;
                root.tr.lscale = src.tr.lossyScale;
                root.tr.leuler = src.tr.eulerAngles;
            }
            foreach (var (s, d) in pairs) CopyFields(s, d, map);
            if (root.activeInHierarchy) Engine.ActivationChanged(root, false);
            return root;
        }

        static GameObject Build(GameObject s, Transform parentClone, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var d = new GameObject(s.name) { selfActive = s.selfActive, tag = s.tag };
            if (s.tr is RectTransform srt)
            {
                d.ReplaceTransform();
                ((RectTransform)d.tr).sizeDelta = srt.sizeDelta;
            }
            d.tr.lpos = s.tr.lpos; d.tr.lscale = s.tr.lscale; d.tr.leuler = s.tr.leuler;
            map[s] = d; map[s.tr] = d.tr;
            if (parentClone != null) { d.tr.parentT = parentClone; parentClone.kids.Add(d.tr); }
            foreach (var c in s.comps)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                d.Attach(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (var k in s.tr.kids) Build(k.gameObject, d.tr, map, pairs);
            return d;
        }

        static void CopyFields(Component s, Component d, Dictionary<object, object> map)
        {
            if (s is Behaviour sb) ((Behaviour)d).on = sb.on;
            bool engineType = s.GetType().Assembly == typeof(Object).Assembly;
            for (var t = s.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                {
#pragma warning disable SYSLIB0050 // [NonSerialized] fields are skipped, as Unity does
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
#pragma warning restore SYSLIB0050
                    // Script components copy only public, non-readonly fields here, unlike Unity,
                    // which also copies private fields marked with SerializeField; such fields
                    // keep their initializer values in the clone.
                    if (!engineType && (f.IsInitOnly || !f.IsPublic)) continue;
                    f.SetValue(d, CopyValue(f.GetValue(s), map));
                }
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Events.UnityEventBase ev: return ev.CloneEvent();
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                    return arr;
            }
            var type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var list = (IList)Activator.CreateInstance(type, src.Count);
                foreach (var e in src) list.Add(CopyValue(e, map));
                return list;
            }
            // Any other value, including an instance of a plain serializable class, stays shared
            // by reference between original and clone, unlike Unity, which gives the clone its own
            // deserialized copy.
            return v;
        }
    }
}

// Namespaces the project imports without using anything from them (the using directives need them to exist).
namespace UnityEngine.TextCore { internal static class NamespaceMarker { } }
namespace DG.Tweening.Plugins { internal static class NamespaceMarker { } }
