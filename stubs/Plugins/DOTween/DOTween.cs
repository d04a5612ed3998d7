// Stands in for DOTween (namespace DG.Tweening), the tween engine: DOTween.Sequence, DOTween.To,
// Kill by target, and the driver that ticks every live tween once a frame from the player loop
// (a hidden "[DOTween]" object's Update), on Time.deltaTime, or Time.unscaledDeltaTime for tweens
// set with SetUpdate(true). A tween whose target object was destroyed is killed, and a tween whose
// callback throws is logged and killed, so one broken tween does not stop the others.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public enum Ease { Linear, OutQuad, InOutCirc, InOutQuint }
    public enum LoopType { Restart, Yoyo }
    public enum RotateMode { Fast, FastBeyond360 }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Full3D }

    public static class DOTween
    {
        static readonly List<Tween> live = new List<Tween>();
        static DOTweenDriver driver;

        public static Sequence Sequence() => new Sequence();

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration) =>
            ShortcutExtensions.Float(null, duration, getter, setter, endValue);

        public static Tweener To(Func<Color> getter, Action<Color> setter, Color endValue, float duration) =>
            ShortcutExtensions.Colour(null, duration, getter, setter, endValue);

        /// <summary>A tween of a value that lives only in the setter: from startValue to endValue.</summary>
        public static Tweener To(Action<float> setter, float startValue, float endValue, float duration) =>
            ShortcutExtensions.Float(null, duration, () => startValue, setter, endValue);

        /// <summary>Kills every live tween on target (also a sequence holding one); returns how many.</summary>
        public static int Kill(object target, bool complete = false)
        {
            int n = 0;
            foreach (var t in live.ToArray())
                if (t.active && t.Has(target)) { t.Kill(complete); n++; }
            return n;
        }

        internal static void Add(Tween t)
        {
            live.Add(t);
            if (driver == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<DOTweenDriver>();
            }
        }

        internal static void Remove(Tween t) => live.Remove(t);

        internal static void Update()
        {
            float dt = Time.deltaTime, udt = Time.unscaledDeltaTime;
            foreach (var t in live.ToArray())
            {
                if (!t.active) continue;
                if (t.target is UnityEngine.Object o && o == null) { t.Kill(); continue; }
                try { t.Tick(t.isIndependentUpdate ? udt : dt); }
                catch (Exception e) { Debug.LogError("DOTween: " + e); t.Kill(); }
            }
            live.RemoveAll(t => !t.active);
        }
    }

    /// <summary>The hidden component whose Update drives DOTween.</summary>
    public class DOTweenDriver : MonoBehaviour
    {
        void Update() => DOTween.Update();
    }
}
