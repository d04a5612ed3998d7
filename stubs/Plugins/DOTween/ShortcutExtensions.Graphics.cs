// Stands in for DOTween's shortcut extensions (namespace DG.Tweening) on renderers and cameras: the
// DO* methods that tween a sprite's or UI graphic's colour or alpha and a camera's orthographic
// size, each from the value it has when the tween starts.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration) =>
            Colour(r, duration, () => r.color, c => r.color = c, endValue);

        public static Tweener DOColor(this Graphic g, Color endValue, float duration) =>
            Colour(g, duration, () => g.color, c => g.color = c, endValue);

        public static Tweener DOFade(this Graphic g, float endValue, float duration) =>
            Float(g, duration, () => g.color.a, a => { var c = g.color; c.a = a; g.color = c; }, endValue);

        public static Tweener DOOrthoSize(this Camera c, float endValue, float duration) =>
            Float(c, duration, () => c.orthographicSize, s => c.orthographicSize = s, endValue);
    }
}
