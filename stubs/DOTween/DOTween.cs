// Stand-in for DOTween: each shortcut makes a tween that the frame loop moves to its end value over
// its duration (after its delay, with its ease and loops), then calls OnComplete.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InCubic,
        OutQuad,
        OutExpo
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        private static readonly List<Tween> running = new List<Tween>();

        internal Component target;
        internal float duration;
        internal float delay;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onComplete;

        private static bool hooked;

        internal static void Add(Tween t)
        {
            if (!hooked)
            {
                hooked = true;
                Engine.FrameDone += UpdateAll;
            }
            running.Add(t);
        }

        private static void UpdateAll()
        {
            foreach (Tween t in running.ToList())
            {
                if (t.target == null)
                {
                    running.Remove(t);
                    continue;
                }
                t.elapsed += Time.deltaTime;
                if (t.elapsed < t.delay)
                    continue;
                float pos = t.duration <= 0 ? float.MaxValue : (t.elapsed - t.delay) / t.duration;
                int done = (int)Math.Floor(pos);
                if (t.loops >= 0 && done >= t.loops)
                {
                    running.Remove(t);
                    t.Apply(t.loopType == LoopType.Yoyo && t.loops % 2 == 0 ? 0f : 1f);
                    t.onComplete?.Invoke();
                    continue;
                }
                float f = pos - done;
                if (t.loopType == LoopType.Yoyo && done % 2 == 1)
                    f = 1f - f;
                t.Apply(Eased(t.ease, f));
            }
        }

        internal static int Rewind(Component target)
        {
            List<Tween> ts = running.Where(t => t.target == target).ToList();
            foreach (Tween t in ts)
            {
                t.elapsed = 0f;
                t.Apply(0f);
            }
            return ts.Count;
        }

        private static float Eased(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InCubic:
                    return t * t * t;
                case Ease.OutQuad:
                    return 1f - (1f - t) * (1f - t);
                case Ease.OutExpo:
                    return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                default:
                    return t;
            }
        }

        internal abstract void Apply(float factor);
    }

    /// <summary>A tween of one Vector3 property of a transform.</summary>
    public class Tweener : Tween
    {
        internal Func<Vector3> getter;
        internal Action<Vector3> setter;
        internal Func<Vector3, Vector3> endOf;
        internal Func<Vector3, Vector3, float, Vector3> shape;
        internal Vector3 start;
        internal Vector3 end;
        internal bool started;

        internal override void Apply(float factor)
        {
            if (!started)
            {
                started = true;
                start = getter();
                end = endOf(start);
            }
            setter(shape != null ? shape(start, end, factor) : start + (end - start) * factor);
        }
    }

    public static class ShortcutExtensions
    {
        private static Tweener Make(Transform target, float duration, Func<Vector3> getter, Action<Vector3> setter, Func<Vector3, Vector3> endOf)
        {
            Tweener t = new Tweener { target = target, duration = duration, getter = getter, setter = setter, endOf = endOf };
            Tween.Add(t);
            return t;
        }

        private static Tweener Local(Transform target, float duration, Func<Vector3, Vector3> endOf)
        {
            return Make(target, duration, () => target.localPosition, v => target.localPosition = v, endOf);
        }

        private static Tweener Scale(Transform target, float duration, Func<Vector3, Vector3> endOf)
        {
            return Make(target, duration, () => target.localScale, v => target.localScale = v, endOf);
        }

        /// <summary>
        /// snapping is ignored in this stub; in DOTween it rounds the moved values to whole
        /// numbers.
        /// </summary>
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Local(target, duration, s => new Vector3(endValue, s.y, s.z));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Local(target, duration, s => new Vector3(s.x, endValue, s.z));
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return Scale(target, duration, s => new Vector3(endValue, s.y, s.z));
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return Scale(target, duration, s => new Vector3(s.x, endValue, s.z));
        }

        /// <summary>
        /// elasticity is ignored in this stub; DOTween uses it to set how far the punch swings back
        /// past the start value.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Tweener t = Scale(target, duration, s => s);
            t.ease = Ease.Linear;
            t.shape = (s, e, f) => f >= 1f ? s : s + punch * ((float)Math.Sin(f * vibrato * Math.PI) * (1f - f));
            return t;
        }

        /// <summary>
        /// randomness is ignored and x and y shake by the same amount here; DOTween picks a random
        /// direction for each shake, within randomness degrees.
        /// </summary>
        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            Tweener t = Scale(target, duration, s => s);
            t.ease = Ease.Linear;
            t.shape = (s, e, f) => f >= 1f ? s : s + new Vector3(1, 1, 0) * (UnityEngine.Random.Range(-strength, strength) * (fadeOut ? 1f - f : 1f));
            return t;
        }

        /// <summary>
        /// DOTween pauses the tweens it rewinds; this stub leaves them running, and always rewinds
        /// the delay whatever includeDelay says.
        /// </summary>
        public static int DORewind(this Component target, bool includeDelay = true)
        {
            return Tween.Rewind(target);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T From<T>(this T t, bool isRelative) where T : Tweener
        {
            Vector3 current = t.getter();
            Vector3 from = isRelative ? current + t.endOf(Vector3.zero) : t.endOf(current);
            t.setter(from);
            t.endOf = s => current;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }
    }
}
