// Stand-in for DOTween's core (DG.Tweening): Tween/Tweener, eases, loops and the hidden updater that
// advances every tween on the engine's frames (scaled or unscaled time).
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo, Incremental }

    /// <summary>
    /// Fewer eases than DOTween's own Ease enum, which also has Quart, Quint, Circ, Elastic and
    /// Flash kinds.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InExpo, OutExpo, InOutExpo, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    /// <summary>
    /// DOTween's tweens can also be paused, played again, restarted and given an id; this Tween has
    /// none of these, so it only runs forward from creation until it completes or is killed.
    /// </summary>
    public abstract class Tween
    {
        internal object target;
        internal float delay, duration;
        internal int loops = 1, loopsDone;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool isRelative, isIndependentUpdate, autoKill = true;
        internal bool active = true, started, completed;
        internal int createdFrame = Time.frameCount;
        internal double elapsed;
        internal Action startup, increment;
        internal Action<float> apply;
        internal TweenCallback onStart, onUpdate, onStepComplete, onComplete, onKill;

        public bool IsActive() => active;
        public bool IsPlaying() => active && !completed;
        public bool IsComplete() => completed;

        /// <summary>Removes the tween; with complete it first jumps to its end (callbacks fire).</summary>
        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete && !completed && loops >= 0) Seek(Total);
            if (!active) return;
            active = false;
            DOTween.tweens.Remove(this);
            Killed();
            Call(onKill);
        }
        internal virtual void Killed() { }

        /// <summary>A yield instruction that waits until the tween completes or is killed.</summary>
        public YieldInstruction WaitForCompletion() => new Wait(this);
        sealed class Wait : YieldInstruction, Engine.IWait
        {
            readonly Tween tween;
            public Wait(Tween tween) { this.tween = tween; }
            public bool keepWaiting => tween.active && !tween.completed;
        }

        internal double Total => delay + (double)duration * Math.Max(loops, 1);
        internal void Advance(float dt) => Seek(elapsed + dt);

        // Moves the tween's clock (delay included) forward to time.
        internal void Seek(double time)
        {
            if (target is Object o && !o) { Kill(); return; }   // target destroyed: killed silently
            if (completed) return;
            elapsed = Math.Max(elapsed, time);
            if (elapsed < delay) return;
            try
            {
                if (!started) { started = true; startup?.Invoke(); Call(onStart); if (!active) return; }
                double t = elapsed - delay;
                if (duration <= 0f) { Evaluate(Math.Max(loops, 1) - 1, 1f); loopsDone = Math.Max(loops, 1); Call(onStepComplete); }
                else while (loops < 0 || loopsDone < loops)
                {
                    double inLoop = t - loopsDone * (double)duration;
                    if (inLoop < duration) { Evaluate(loopsDone, (float)(inLoop / duration)); break; }
                    Evaluate(loopsDone, 1f);
                    loopsDone++;
                    if (loopType == LoopType.Incremental) increment?.Invoke();
                    Call(onStepComplete);
                    if (!active) return;
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("DOTween: a tween's target or getter/setter failed (" + e.Message + "), so the tween was killed");
                Kill();
                return;
            }
            Call(onUpdate);
            if (active && loops >= 0 && loopsDone >= loops)
            {
                completed = true;
                Call(onComplete);
                if (autoKill) Kill();
            }
        }

        void Evaluate(int loop, float p)
        {
            float k = loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - p : p;
            apply?.Invoke(EaseCurve.Evaluate(ease, k));
        }

        // Callback errors are logged, as Unity logs an exception thrown by a script, and the tween goes on.
        internal static void Call(TweenCallback cb)
        {
            if (cb == null) return;
            try { cb(); } catch (Exception e) { Debug.LogException(e); }
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            DOTween.Add(this);
        }

        // A tween of a value read by getter and written by setter; start (and the relative end) is taken when it starts.
        internal static Tweener Value<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> diff)
        {
            var tw = new Tweener(target, duration);
            T from = default, to = default;
            tw.startup = () => { from = getter(); to = tw.isRelative ? add(from, endValue) : endValue; };
            tw.apply = k => setter(lerp(from, to, k));
            tw.increment = () => { T d = diff(from, to); from = to; to = add(to, d); };
            return tw;
        }
        internal static Tweener Float(object target, DOGetter<float> g, DOSetter<float> s, float end, float duration)
            => Value(target, g, s, end, duration, Mathf.LerpUnclamped, (a, b) => a + b, (a, b) => b - a);
        internal static Tweener Vector(object target, DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float duration)
            => Value(target, g, s, end, duration, Vector3.LerpUnclamped, (a, b) => a + b, (a, b) => b - a);
        internal static Tweener Colour(object target, DOGetter<Color> g, DOSetter<Color> s, Color end, float duration)
            => Value(target, g, s, end, duration, Color.LerpUnclamped, (a, b) => a + b, (a, b) => b - a);
        internal static Tweener Rotation(object target, DOGetter<Quaternion> g, DOSetter<Quaternion> s, Quaternion end, float duration)
            => Value(target, g, s, end, duration, Quaternion.SlerpUnclamped, (a, b) => a * b, (a, b) => Quaternion.Inverse(a) * b);
    }

    // The hidden updater: one per world, on a DontDestroyOnLoad object made on first use.
    internal sealed class DOTweenUpdater : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween t in DOTween.tweens.ToArray())
                if (t.active && t.createdFrame != Time.frameCount)
                    t.Advance(t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenUpdater updater;

        internal static void Add(Tween t)
        {
            if (!updater)
            {
                tweens.Clear();   // the world was reset: tweens of the old one never run again
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                updater = go.AddComponent<DOTweenUpdater>();
            }
            tweens.Add(t);
        }

        public static Sequence Sequence() => new Sequence();

        /// <summary>
        /// Only float and Color getters and setters have To overloads here; DOTween also offers
        /// them for other types, such as int and Vector3.
        /// </summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => Tweener.Float(null, getter, setter, endValue, duration);
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
            => Tweener.Colour(null, getter, setter, endValue, duration);

        /// <summary>Kills the tweens whose target is targetOrId; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            // Only the target is compared; DOTween's Kill also matches a tween's id, which this
            // Tween does not have.
            Tween[] found = tweens.FindAll(t => Equals(t.target, targetOrId)).ToArray();
            foreach (Tween t in found) t.Kill(complete);
            return found.Length;
        }
        public static int KillAll(bool complete = false)
        {
            Tween[] all = tweens.ToArray();
            foreach (Tween t in all) t.Kill(complete);
            return all.Length;
        }
    }

    /// <summary>
    /// Only DelayedCall is offered here; DOTween's DOVirtual also has value tweens such as
    /// DOVirtual.Float.
    /// </summary>
    public static class DOVirtual
    {
        /// <summary>Calls callback after delay seconds, on unscaled time unless ignoreTimeScale is false.</summary>
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            var t = new Tweener(null, delay) { onStepComplete = callback, isIndependentUpdate = ignoreTimeScale, ease = Ease.Linear };
            return t;
        }
    }

    static class EaseCurve
    {
        internal static float Evaluate(Ease ease, float t)
        {
            const float s = 1.70158f, s2 = s * 1.525f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - Mathf.Pow(1f - t, 3f);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(2f - 2f * t, 3f) / 2f;
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                    return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InBack: return t * t * ((s + 1f) * t - s);
                case Ease.OutBack: { float u = t - 1f; return 1f + u * u * ((s + 1f) * u + s); }
                case Ease.InOutBack:
                    return t < 0.5f ? 2f * t * 2f * t * ((s2 + 1f) * 2f * t - s2) / 2f
                                    : ((2f * t - 2f) * (2f * t - 2f) * ((s2 + 1f) * (2f * t - 2f) + s2) + 2f) / 2f;
                case Ease.InBounce: return 1f - Bounce(1f - t);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
                default: return 1f - (1f - t) * (1f - t);   // OutQuad, DOTween's default ease
            }
        }

        static float Bounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
