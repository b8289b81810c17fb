// Stand-in for the DOTween plug-in (DG.Tweening), written from what the scripts in src/ call:
// DOMove / DOMoveX / DOMoveY / DOScale / DOScaleY / DORotate / DOJump / DOPause on a Transform,
// DOColor on a SpriteRenderer, and SetDelay / SetLoops / OnComplete / OnPlay on the result.
// Tweens run on the engine's frames (EngineHost.frameHooks), all linear. A tween waits out its
// delay, then reads its start value, fires OnPlay and moves; each loop restarts from the start
// value; the end value is set exactly when the last loop ends, then OnComplete fires (never for
// SetLoops(-1)). A tween whose target has been destroyed is dropped silently. A tween created
// during the tween step (e.g. in an OnComplete) starts moving on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode { Fast }

    public class Tween
    {
        // Frame times are summed in floats: 60 frames of 1/60 s count as one second.
        const float Slack = 1e-4f;

        internal Object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, loopsDone;
        internal bool started, paused;
        internal Action begin;
        internal Action<float> apply;
        internal TweenCallback onComplete, onPlay;

        /// <summary>Advances by dt; returns false when the tween is over and should be dropped.</summary>
        internal bool Step(float dt)
        {
            if (!target) return false;
            if (paused) return true;
            elapsed += dt;
            if (!started)
            {
                if (elapsed < delay - Slack) return true;
                elapsed = Math.Max(0f, elapsed - delay);
                started = true;
                begin();
                TweenManager.Fire(onPlay);
                if (!target) return false;
            }
            while (elapsed >= duration - Slack)
            {
                loopsDone++;
                if (loops >= 0 && loopsDone >= loops)
                {
                    apply(1f);
                    TweenManager.Fire(onComplete);
                    return false;
                }
                if (duration <= Slack) { apply(1f); return true; }
                elapsed = Math.Max(0f, elapsed - duration);
            }
            apply(elapsed / duration);
            return true;
        }
    }

    public class Tweener : Tween { }

    internal static class TweenManager
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            EngineHost.frameHooks += Update;
            EngineHost.resetHooks += () => tweens.Clear();
        }

        internal static Tweener Add(Object target, float duration, Action begin, Action<float> apply)
        {
            var t = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
            tweens.Add(t);
            return t;
        }

        static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
                if (tweens.Contains(t) && !t.Step(dt)) tweens.Remove(t);
        }

        /// <summary>Runs a callback; an exception is logged as the engine logs script errors.</summary>
        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e)
            {
                EngineHost.errors.Add(e);
                Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }
    }

    public static class ShortcutExtensions
    {
        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }

        static float Snap(float v, bool snapping) { return snapping ? (float)Math.Round(v) : v; }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = Vector3.zero;
            return TweenManager.Add(target, duration, () => from = target.position, t =>
            {
                Vector3 p = t >= 1f ? endValue : from + (endValue - from) * t;
                target.position = new Vector3(Snap(p.x, snapping), Snap(p.y, snapping), Snap(p.z, snapping));
            });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return TweenManager.Add(target, duration, () => from = target.position.x, t =>
            {
                Vector3 p = target.position;
                p.x = Snap(t >= 1f ? endValue : Lerp(from, endValue, t), snapping);
                target.position = p;
            });
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return TweenManager.Add(target, duration, () => from = target.position.y, t =>
            {
                Vector3 p = target.position;
                p.y = Snap(t >= 1f ? endValue : Lerp(from, endValue, t), snapping);
                target.position = p;
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = Vector3.one;
            return TweenManager.Add(target, duration, () => from = target.localScale,
                t => target.localScale = t >= 1f ? endValue : from + (endValue - from) * t);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            float from = 1f;
            return TweenManager.Add(target, duration, () => from = target.localScale.y, t =>
            {
                Vector3 s = target.localScale;
                s.y = t >= 1f ? endValue : Lerp(from, endValue, t);
                target.localScale = s;
            });
        }

        /// <summary>Fast: each Euler angle turns the shortest way to the end angle.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = Vector3.zero, delta = Vector3.zero;
            return TweenManager.Add(target, duration, () =>
            {
                from = target.eulerAngles;
                delta = new Vector3(Shortest(from.x, endValue.x), Shortest(from.y, endValue.y), Shortest(from.z, endValue.z));
            }, t => target.eulerAngles = t >= 1f ? endValue : from + delta * t);
        }

        static float Shortest(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f) d -= 360f;
            if (d < -180f) d += 360f;
            return d;
        }

        /// <summary>Moves to endValue in a straight line plus numJumps arcs jumpPower high.</summary>
        public static Tweener DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 from = Vector3.zero;
            int jumps = Math.Max(1, numJumps);
            return TweenManager.Add(target, duration, () => from = target.position, t =>
            {
                if (t >= 1f) { target.position = endValue; return; }
                float f = t * jumps % 1f;
                Vector3 p = from + (endValue - from) * t + Vector3.up * (jumpPower * 4f * f * (1f - f));
                target.position = new Vector3(Snap(p.x, snapping), Snap(p.y, snapping), Snap(p.z, snapping));
            });
        }

        /// <summary>Pauses the tweens on this transform; returns how many were paused.</summary>
        public static int DOPause(this Transform target)
        {
            int count = 0;
            foreach (Tween t in TweenManager.tweens)
                if (ReferenceEquals(t.target, target) && !t.paused) { t.paused = true; count++; }
            return count;
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color from = Color.white;
            return TweenManager.Add(target, duration, () => from = target.color, t => target.color = t >= 1f ? endValue
                : new Color(Lerp(from.r, endValue.r, t), Lerp(from.g, endValue.g, t), Lerp(from.b, endValue.b, t), Lerp(from.a, endValue.a, t)));
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>Waits this many seconds before the first loop (once, not before every loop).</summary>
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }

        /// <summary>-1 repeats for ever; n plays the tween n times, each from the start value.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops < 0 ? -1 : Math.Max(1, loops); return t; }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
    }
}
