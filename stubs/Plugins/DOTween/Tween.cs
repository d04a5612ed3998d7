// Stands in for DOTween's Tween, Tweener and Sequence (namespace DG.Tweening). A tween waits out its
// delay, captures its start value when it starts, then runs its duration once per loop (Restart or
// Yoyo, -1 loops for ever) through its ease. Callbacks: onStart and onPlay when it starts,
// onUpdate each step, onStepComplete at each loop's end, onComplete at the end, onWaypointChange
// when a path reaches a waypoint. A completed tween is killed unless SetAutoKill(false) kept it for
// Restart or PlayBackwards; played backwards it stops at its start and completes nothing.
// A sequence places its tweens on one timeline (each starting when the timeline reaches it) and
// fires its callbacks as the timeline passes them; the tweens in it no longer tick on their own.
// Kill is an extension (TweenExtensions), so that killing a tween never made does nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public TweenCallback onComplete, onUpdate, onStepComplete, onStart, onPlay;
        public TweenCallback<int> onWaypointChange;

        internal object target;
        internal float duration, delay, elapsedDelay, position;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool active = true, playing = true, started, completed, backwards, autoKill = true, isIndependentUpdate;
        internal Sequence owner;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        internal abstract void Startup();
        /// <summary>Sets the target as it stands at this time within one loop (0..duration).</summary>
        internal abstract void Render(float time);
        internal virtual bool Has(object t) => target != null && ReferenceEquals(target, t);

        internal float Eased(float time)
        {
            float t = duration <= 0 ? 1 : Math.Clamp(time / duration, 0, 1);
            switch (ease)
            {
                case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
                case Ease.InOutCirc:
                    return t < 0.5f ? (1 - MathF.Sqrt(1 - 4 * t * t)) / 2 : (MathF.Sqrt(1 - (2 - 2 * t) * (2 - 2 * t)) + 1) / 2;
                case Ease.InOutQuint: return t < 0.5f ? 16 * t * t * t * t * t : 1 - MathF.Pow(2 - 2 * t, 5) / 2;
                default: return t;
            }
        }

        void Begin()
        {
            started = true;
            Startup();
            onStart?.Invoke();
            onPlay?.Invoke();
        }

        internal void Tick(float dt)
        {
            if (!playing) return;
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
            }
            if (!started) Begin();
            GoTo(position + (backwards ? -dt : dt), false);
        }

        /// <summary>Moves a tween held by a sequence to p on its own timeline (its delay first).</summary>
        internal void GoNested(float p)
        {
            if (!started)
            {
                if (p < delay) return;
                Begin();
            }
            float q = Math.Clamp(p - delay, 0, FullDuration);
            if (q != position || (q == 0 && !completed && FullDuration == 0)) GoTo(q, true);
        }

        internal void GoTo(float to, bool nested)
        {
            float full = FullDuration;
            to = Math.Clamp(to, 0, full);
            if (duration > 0 && to > position)
                for (int k = (int)(position / duration); (k + 1) * duration <= to && (k + 1) * duration < full; k++)
                {
                    RenderLoop(k, duration);
                    onStepComplete?.Invoke();
                }
            position = to;
            int loop = duration <= 0 ? 0 : (int)(to / duration);
            if (loops > 0 && loop > loops - 1) loop = loops - 1;
            RenderLoop(loop, duration <= 0 ? 0 : to - loop * duration);
            onUpdate?.Invoke();
            if (to >= full)
            {
                if (completed) return;
                completed = true;
                if (!nested) playing = false;
                onStepComplete?.Invoke();
                onComplete?.Invoke();
                if (!nested && autoKill && !playing) DoKill(false);
            }
            else
            {
                completed = false;
                if (!nested && to <= 0 && backwards) playing = false;
            }
        }

        void RenderLoop(int loop, float time) => Render(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - time : time);

        internal void DoKill(bool complete)
        {
            if (!active) return;
            if (complete && !float.IsInfinity(FullDuration))
            {
                if (!started) Begin();
                GoTo(FullDuration, true);
            }
            active = false;
            DOTween.Remove(this);
        }

        public void Restart(bool includeDelay = true)
        {
            if (!active) return;
            elapsedDelay = includeDelay ? 0 : delay;
            backwards = completed = false;
            playing = true;
            if (started) GoTo(0, true);
        }

        public void PlayForward() { backwards = false; Play(); }
        public void PlayBackwards() { backwards = true; Play(); }

        internal void Play()
        {
            if (playing || !active) return;
            playing = true;
            if (started) onPlay?.Invoke();
        }

        public bool IsPlaying() => active && playing;
        public bool IsActive() => active;
    }

    public class Tweener : Tween
    {
        readonly Func<Action<float>> setup;
        Action<float> apply;

        /// <summary>setup runs when the tween starts: it reads the start value and returns the
        /// setter of the eased 0..1 progress.</summary>
        internal Tweener(object target, float duration, Func<Action<float>> setup)
        {
            this.target = target;
            this.duration = duration;
            this.setup = setup;
            ease = Ease.OutQuad;
            DOTween.Add(this);
        }

        internal override void Startup() => apply = setup();

        internal override void Render(float time)
        {
            if (target is UnityEngine.Object o && o == null) return;
            apply?.Invoke(Eased(time));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback callback)> items = new List<(float, Tween, TweenCallback)>();
        readonly HashSet<int> fired = new HashSet<int>();
        float last;

        internal Sequence()
        {
            ease = Ease.Linear;
            DOTween.Add(this);
        }

        internal void Add(float at, Tween tween, TweenCallback callback)
        {
            if (tween != null)
            {
                DOTween.Remove(tween);
                tween.owner = this;
                duration = Math.Max(duration, at + tween.delay + tween.FullDuration);
            }
            else duration = Math.Max(duration, at);
            items.Add((at, tween, callback));
        }

        internal override bool Has(object t) => base.Has(t) || items.Exists(i => i.tween != null && i.tween.Has(t));

        internal override void Startup() { }

        internal override void Render(float time)
        {
            float now = Eased(time) * duration;
            bool forward = now >= last;
            for (int n = 0; n < items.Count; n++)
            {
                int i = forward ? n : items.Count - 1 - n;
                var (at, tween, callback) = items[i];
                if (tween != null)
                {
                    if (tween.active && (now >= at || tween.started)) tween.GoNested(now - at);
                }
                else if (now < at) fired.Remove(i);
                else if (fired.Add(i)) callback?.Invoke();
            }
            last = now;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t?.DoKill(complete);
    }
}
