// Stands in for Path Creator (namespace PathCreation): a PathCreator holds a BezierPath through
// anchor points; its VertexPath is that curve (smooth through the anchors, closed if asked) laid
// out as points, measured by distance along it. A new bezierPath rebuilds the path and raises
// pathUpdated. Without one the path is the creator's own position.
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace PathCreation
{
    public enum PathSpace { xyz }

    public enum EndOfPathInstruction { Loop, Reverse, Stop }

    public class BezierPath
    {
        internal readonly Vector3[] anchors;
        internal readonly bool isClosed;

        public BezierPath(Transform[] points, bool isClosed, PathSpace space)
        {
            anchors = Array.ConvertAll(points, p => p.position);
            this.isClosed = isClosed;
        }
    }

    public class VertexPath
    {
        readonly List<Vector3> points = new List<Vector3>();
        readonly List<float> along = new List<float> { 0 };

        internal VertexPath(BezierPath bezier)
        {
            var a = bezier.anchors;
            int n = a.Length;
            Func<int, Vector3> at = i => a[bezier.isClosed ? (i % n + n) % n : Math.Clamp(i, 0, n - 1)];
            points.Add(a[0]);
            for (int i = 0; i < (bezier.isClosed ? n : n - 1); i++)
                for (int s = 1; s <= 10; s++)
                {
                    points.Add(ShortcutExtensions.CatmullRom(at(i - 1), at(i), at(i + 1), at(i + 2), s / 10f));
                    along.Add(along[along.Count - 1] + (points[points.Count - 1] - points[points.Count - 2]).magnitude);
                }
        }

        public float length => along[along.Count - 1];

        public Vector3 GetPointAtDistance(float dst, EndOfPathInstruction endOfPathInstruction = EndOfPathInstruction.Loop)
        {
            if (points.Count == 1) return points[0];
            var (i, f) = Locate(dst, endOfPathInstruction);
            return points[i] + (points[i + 1] - points[i]) * f;
        }

        public Quaternion GetRotationAtDistance(float dst, EndOfPathInstruction endOfPathInstruction = EndOfPathInstruction.Loop)
        {
            if (points.Count == 1) return Quaternion.identity;
            var (i, _) = Locate(dst, endOfPathInstruction);
            Vector3 d = points[i + 1] - points[i];
            float r = 180 / MathF.PI;
            // Built from the segment direction alone, so roll is always 0 in this stub. Path
            // Creator's own VertexPath also uses the path's normals, which can add roll.
            return Quaternion.Euler(-MathF.Asin(Math.Clamp(d.y / Math.Max(d.magnitude, 1e-6f), -1, 1)) * r, MathF.Atan2(d.x, d.z) * r, 0);
        }

        public float GetClosestDistanceAlongPath(Vector3 point)
        {
            float best = float.MaxValue, result = 0;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Vector3 seg = points[i + 1] - points[i];
                float len2 = Vector3.Dot(seg, seg);
                float f = len2 > 0 ? Math.Clamp(Vector3.Dot(point - points[i], seg) / len2, 0, 1) : 0;
                float d = (points[i] + seg * f - point).sqrMagnitude;
                if (d < best) { best = d; result = along[i] + (along[i + 1] - along[i]) * f; }
            }
            return result;
        }

        (int, float) Locate(float dst, EndOfPathInstruction end)
        {
            float len = length;
            if (len <= 0) return (0, 0);
            if (end == EndOfPathInstruction.Loop) dst = (dst % len + len) % len;
            else if (end == EndOfPathInstruction.Reverse) { dst = (dst % (2 * len) + 2 * len) % (2 * len); if (dst > len) dst = 2 * len - dst; }
            else dst = Math.Clamp(dst, 0, len);
            int i = 0;
            while (i < points.Count - 2 && along[i + 1] < dst) i++;
            float seg = along[i + 1] - along[i];
            return (i, seg > 0 ? (dst - along[i]) / seg : 0);
        }
    }

    public class PathCreator : MonoBehaviour
    {
        public event Action pathUpdated;
        BezierPath bezier;
        VertexPath vertexPath;

        public BezierPath bezierPath
        {
            get => bezier ??= new BezierPath(new[] { transform }, false, PathSpace.xyz);
            set
            {
                bezier = value;
                vertexPath = null;
                pathUpdated?.Invoke();
            }
        }

        public VertexPath path => vertexPath ??= new VertexPath(bezierPath);
    }
}
