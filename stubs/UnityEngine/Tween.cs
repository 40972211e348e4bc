// Stand-in for DOTween (DG.Tweening, not the real library): transform tweens advanced by Engine.Frame on the
// simulated clock; at the end the final value is set and OnComplete is called once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only two eases exist in this stub, unlike DOTween, whose Ease enum also has Linear, the In
    /// and InOut curves, and more.
    /// </summary>
    public enum Ease { OutQuad, OutBack }

    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal UnityEngine.Object target;
        internal bool begun, finished;

        internal abstract void Begin();
        internal abstract void Apply(float k);

        internal void Finish(bool callback)
        {
            finished = true;
            DOTween.active.Remove(this);
            if (callback && onComplete != null)
            {
                try { onComplete(); } catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    public abstract class Tweener : Tween { }

    sealed class Vector3Tweener : Tweener
    {
        readonly Func<Vector3> get;
        readonly Action<Vector3> set;
        readonly Vector3 to;
        Vector3 from;
        public Vector3Tweener(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 to, float duration)
        {
            this.target = target; this.get = get; this.set = set; this.to = to; this.duration = duration;
            DOTween.active.Add(this);
        }
        internal override void Begin() => from = get();
        internal override void Apply(float k) => set(from + (to - from) * k);
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            new Vector3Tweener(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            new Vector3Tweener(target, () => target.position, v => target.position = v, endValue, duration);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        /// <summary>
        /// Unlike DOTween's KillAll, this takes no complete flag; it simply drops every tween, so
        /// no OnComplete runs and no final value is set.
        /// </summary>
        public static void KillAll() => active.Clear();

        internal static void Tick(float dt)
        {
            foreach (var t in active.ToArray())
            {
                if (t.finished) continue;
                if (UnityEngine.Object.Dead(t.target)) { t.Finish(false); continue; }
                if (!t.begun) { t.begun = true; t.Begin(); }
                t.elapsed += dt;
                float k = t.duration <= 0 ? 1 : Math.Min(1f, t.elapsed / t.duration);
                try { t.Apply(k >= 1 ? 1 : Evaluate(t.ease, k)); }
                catch (Exception e) { Debug.LogException(e); t.Finish(false); continue; }
                if (k >= 1) t.Finish(true);
            }
        }

        internal static float Evaluate(Ease ease, float k)
        {
            switch (ease)
            {
                case Ease.OutBack: { const float s = 1.70158f; float u = k - 1; return 1 + (s + 1) * u * u * u + s * u * u; }
                default: { float u = 1 - k; return 1 - u * u; } // OutQuad, DOTween's default
            }
        }
    }
}
