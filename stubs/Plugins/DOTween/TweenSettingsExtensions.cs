// Stands in for DOTween's settings and sequence extensions (namespace DG.Tweening): the chained
// Set*/On* calls, Play and Pause, and Sequence.Append/AppendCallback. Each returns the tween it
// was called on so calls can be chained.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        /// <summary>loops -1: for ever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }
        /// <summary>true: the tween runs on unscaled time, so Time.timeScale does not slow it.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKill) where T : Tween { t.autoKill = autoKill; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { t.onWaypointChange = action; return t; }
        public static T Play<T>(this T t) where T : Tween { t.Play(); return t; }
        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }

        /// <summary>Puts t at the end of the sequence's timeline.</summary>
        public static Sequence Append(this Sequence s, Tween t) { s.Add(s.duration, t, null); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Add(s.duration, null, callback); return s; }
    }
}
