// Stands in for DOTween's shortcut extensions (namespace DG.Tweening): the DO* methods that tween a
// Transform's position, scale, rotation or path, and DOKill, which kills the tweens on a target.
// Each reads its start value when the tween starts. A path runs at one speed along its length from
// the current position through the waypoints (CatmullRom: a smooth curve through them), and
// reports each waypoint it reaches by its index in the array given.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        internal static Tweener Float(object target, float duration, Func<float> get, Action<float> set, float end) =>
            new Tweener(target, duration, () => { float from = get(); return k => set(from + (end - from) * k); });

        internal static Tweener Vector(object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end) =>
            new Tweener(target, duration, () => { Vector3 from = get(); return k => set(from + (end - from) * k); });

        internal static Tweener Colour(object target, float duration, Func<Color> get, Action<Color> set, Color end) =>
            new Tweener(target, duration, () =>
            {
                Color a = get();
                return k => set(new Color(a.r + (end.r - a.r) * k, a.g + (end.g - a.g) * k, a.b + (end.b - a.b) * k, a.a + (end.a - a.a) * k));
            });

        static float Snap(float v, bool snapping) => snapping ? MathF.Round(v) : v;
        static Vector3 Snap(Vector3 v, bool snapping) => snapping ? new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z)) : v;

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(t, duration, () => t.position, v => t.position = Snap(v, snapping), endValue);

        public static Tweener DOMoveX(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.position.x, x => { var p = t.position; p.x = Snap(x, snapping); t.position = p; }, endValue);

        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.position.y, y => { var p = t.position; p.y = Snap(y, snapping); t.position = p; }, endValue);

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(t, duration, () => t.localPosition, v => t.localPosition = Snap(v, snapping), endValue);

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.localPosition.x, x => { var p = t.localPosition; p.x = Snap(x, snapping); t.localPosition = p; }, endValue);

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) =>
            Float(t, duration, () => t.localPosition.y, y => { var p = t.localPosition; p.y = Snap(y, snapping); t.localPosition = p; }, endValue);

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            Vector(t, duration, () => t.localScale, v => t.localScale = v, endValue);

        public static Tweener DOScaleX(this Transform t, float endValue, float duration) =>
            Float(t, duration, () => t.localScale.x, x => { var s = t.localScale; s.x = x; t.localScale = s; }, endValue);

        /// <summary>FastBeyond360 turns all the way to endValue (-360 is a full turn); Fast takes the
        /// shorter way round on each axis.</summary>
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            new Tweener(t, duration, () =>
            {
                Vector3 from = t.localEulerAngles, end = endValue;
                if (mode == RotateMode.Fast)
                    end = from + new Vector3(Shortest(end.x - from.x), Shortest(end.y - from.y), Shortest(end.z - from.z));
                return k => t.localEulerAngles = from + (end - from) * k;
            });

        static float Shortest(float d) => ((d % 360 + 540) % 360) - 180;

        /// <summary>
        /// This stub returns a Tweener with its ease fixed to Linear, unlike DOTween, whose DOJump
        /// returns a Sequence. Each hop here is a parabola of height jumpPower added on top of a
        /// straight-line move.
        /// </summary>
        public static Tweener DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false) =>
            new Tweener(t, duration, () =>
            {
                Vector3 from = t.position;
                return k =>
                {
                    float f = k * numJumps % 1;
                    if (k >= 1) f = 0;
                    t.position = Snap(from + (endValue - from) * k + new Vector3(0, 4 * jumpPower * f * (1 - f), 0), snapping);
                };
            }).SetEase(Ease.Linear);

        /// <summary>
        /// pathMode is ignored in this stub. In DOTween it sets the 3D or 2D mode used when
        /// orienting a target along the path, so only the position behaves alike.
        /// </summary>
        public static Tweener DOPath(this Transform t, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D) =>
            Path(t, path, duration, pathType, () => t.position, p => t.position = p);

        public static Tweener DOLocalPath(this Transform t, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D) =>
            Path(t, path, duration, pathType, () => t.localPosition, p => t.localPosition = p);

        static Tweener Path(Transform t, Vector3[] waypoints, float duration, PathType type, Func<Vector3> get, Action<Vector3> set)
        {
            Tweener tween = null;
            tween = new Tweener(t, duration, () =>
            {
                var points = new List<Vector3> { get() };
                points.AddRange(waypoints);
                // The drawn line: straight segments, or 10 pieces of a Catmull-Rom curve per segment.
                var line = new List<Vector3> { points[0] };
                var reachedAt = new List<int>();
                for (int i = 1; i < points.Count; i++)
                {
                    if (type == PathType.CatmullRom)
                    {
                        Vector3 p0 = points[Math.Max(i - 2, 0)], p1 = points[i - 1], p2 = points[i], p3 = points[Math.Min(i + 1, points.Count - 1)];
                        for (int s = 1; s < 10; s++) line.Add(CatmullRom(p0, p1, p2, p3, s / 10f));
                    }
                    line.Add(points[i]);
                    reachedAt.Add(line.Count - 1);
                }
                var along = new float[line.Count];
                for (int i = 1; i < line.Count; i++) along[i] = along[i - 1] + (line[i] - line[i - 1]).magnitude;
                float length = along[line.Count - 1];
                int next = 0;
                return k =>
                {
                    float d = k * length;
                    int i = 1;
                    while (i < line.Count - 1 && along[i] < d) i++;
                    float seg = along[i] - along[i - 1];
                    set(line.Count == 1 ? line[0] : line[i - 1] + (line[i] - line[i - 1]) * (seg > 0 ? Math.Clamp((d - along[i - 1]) / seg, 0, 1) : 1));
                    while (next < reachedAt.Count && along[reachedAt[next]] <= d) tween.onWaypointChange?.Invoke(next++);
                };
            });
            return tween;
        }

        /// <summary>The point at u (0..1) of the Catmull-Rom curve from p1 to p2, p0 and p3 beside them.</summary>
        internal static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float u) =>
            0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (u * u) + (3 * p1 - p0 - 3 * p2 + p3) * (u * u * u));

        /// <summary>Kills the tweens on this target; with complete, each jumps to its end first.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
