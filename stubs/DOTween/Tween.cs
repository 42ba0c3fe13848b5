// Stands in for DOTween (DG.Tweening): tweens, sequences, easing, settings and the hidden per-frame driver.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, OutQuad, InQuart }

    public enum RotateMode { Fast, FastBeyond360 }

    public abstract class Tween
    {
        internal float duration, delay, position;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool active = true, started, isSequenced;
        readonly UnityEngine.Object target;
        readonly bool hasTarget;

        internal Tween(UnityEngine.Object target, float duration)
        {
            this.target = target;
            hasTarget = (object)target != null;
            this.duration = duration;
            DOTweenComponent.Add(this);
        }

        internal virtual float Duration { get { return duration; } }

        internal float FullDuration { get { return delay + Duration; } }

        // Moves the tween to pos seconds after its creation (delay included); true once it is over.
        internal bool Goto(float pos)
        {
            if (hasTarget && target == null)
            {
                active = false;
                return true;
            }
            position = pos;
            if (position < delay)
                return false;
            if (!started)
            {
                started = true;
                Begin();
            }
            float t = Duration > 0 ? Math.Min((position - delay) / Duration, 1f) : 1f;
            Render(t, position - delay);
            if (t < 1f)
                return false;
            active = false;
            if (onComplete != null)
                onComplete();
            return true;
        }

        internal abstract void Begin();

        internal abstract void Render(float t, float elapsed);

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuart: return t * t * t * t;
                default: return t * (2f - t);
            }
        }
    }

    public class Tweener : Tween
    {
        readonly Func<Action<float>> begin;
        Action<float> apply;

        // begin reads the start value when the tween starts and returns the setter of eased progress.
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin) : base(target, duration)
        {
            this.begin = begin;
        }

        internal override void Begin()
        {
            apply = begin == null ? null : begin();
        }

        internal override void Render(float t, float elapsed)
        {
            if (apply != null)
                apply(Evaluate(ease, t));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();
        readonly List<float> starts = new List<float>();
        float length;

        internal Sequence() : base(null, 0)
        {
            ease = Ease.Linear;
        }

        internal override float Duration { get { return length; } }

        // A sequence takes tweens only until it starts playing; a refused tween plays on its own.
        public Sequence Append(Tween t)
        {
            if (!active || started || t == null || !t.active || t.isSequenced || t == this)
                return this;
            t.isSequenced = true;
            starts.Add(length);
            items.Add(t);
            length += t.FullDuration;
            return this;
        }

        internal override void Begin()
        {
        }

        /// <summary>
        /// SetEase has no effect on a sequence in this stub, because only the nested tweens' own
        /// eases are applied. DOTween instead eases the whole sequence timeline.
        /// </summary>
        internal override void Render(float t, float elapsed)
        {
            for (int i = 0; i < items.Count && elapsed >= starts[i]; i++)
            {
                if (items[i].active)
                    items[i].Goto(elapsed - starts[i]);
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            // ignoreTimeScale is ignored here: the delay counts down by Time.deltaTime, which
            // follows Time.timeScale. In DOTween the default of true makes the delay run on
            // unscaled time.
            return new Tweener(null, 0, null).SetDelay(delay).OnComplete(callback);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        // Null, finished and nested tweens are left alone (a sequence drives its own tweens).
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active || t.isSequenced)
                return;
            if (complete)
                t.Goto(t.FullDuration);
            t.active = false;
        }
    }

    // The hidden object that steps every live tween once a frame by Time.deltaTime; gone with it are its tweens.
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        static List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
        }

        void Update()
        {
            float dt = Time.deltaTime;
            List<Tween> now = tweens;
            tweens = new List<Tween>();
            List<Tween> keep = new List<Tween>();
            foreach (Tween t in now)
            {
                if (t.active && !t.isSequenced && !t.Goto(t.position + dt))
                    keep.Add(t);
            }
            keep.AddRange(tweens);
            tweens = keep;
        }

        void OnDestroy()
        {
            if (instance == this)
                tweens.Clear();
        }
    }
}
