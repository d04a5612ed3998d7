// Stands in for Unity's 2D physics queries (UnityEngine.Physics2D, Collider2D, BoxCollider2D,
// Rigidbody2D, RaycastHit2D): rays and points tested against the boxes of the active, enabled
// colliders, in each collider's own (rotated, scaled) space. Nothing moves by physics here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public bool isTrigger { get; set; }
        public bool usedByComposite { get; set; }
        internal virtual Vector2 Size => Vector2.zero;

        public Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.TransformPoint(offset), new Vector3(System.Math.Abs(Size.x * s.x), System.Math.Abs(Size.y * s.y), 0));
            }
        }

        // Where, along the segment from a to b in world space (0..1), the segment enters the box; -1 if it misses.
        internal float Enter(Vector3 a, Vector3 b)
        {
            Vector2 p = transform.InverseTransformPoint(a), q = transform.InverseTransformPoint(b);
            Vector2 min = offset - Size / 2, max = offset + Size / 2, d = q - p;
            float t0 = 0, t1 = 1;
            for (int i = 0; i < 2; i++)
            {
                if (System.Math.Abs(d[i]) < 1e-9f) { if (p[i] < min[i] || p[i] > max[i]) return -1; continue; }
                float u = (min[i] - p[i]) / d[i], v = (max[i] - p[i]) / d[i];
                t0 = System.Math.Max(t0, System.Math.Min(u, v));
                t1 = System.Math.Min(t1, System.Math.Max(u, v));
            }
            return t0 <= t1 ? t0 : -1;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 Size => size;
    }

    public class Rigidbody2D : Component
    {
        public bool simulated { get; set; } = true;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics2D
    {
        const float Far = 1e6f;
        static IEnumerable<Collider2D> Colliders => Loop.Live().Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled);

        // Every collider the ray from origin along direction meets (a zero direction: every collider at origin), nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            var dir = direction.normalized;
            var hits = new List<RaycastHit2D>();
            foreach (var c in Colliders)
            {
                Vector3 a = new Vector3(origin.x, origin.y, c.transform.position.z), b = a + (Vector3)(dir * Far);
                float t = c.Enter(a, b);
                if (t >= 0) hits.Add(new RaycastHit2D { collider = c, point = origin + dir * Far * t, distance = Far * t });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }

        // The nearest collider a 3D ray meets, each collider lying in the plane z = its position.z.
        public static RaycastHit2D GetRayIntersection(Ray ray)
        {
            var best = new RaycastHit2D { distance = float.MaxValue };
            foreach (var c in Colliders)
            {
                float z = c.transform.position.z, dz = ray.direction.z;
                if (System.Math.Abs(dz) < 1e-9f) continue;
                float dist = (z - ray.origin.z) / dz;
                if (dist < 0 || dist >= best.distance) continue;
                var p = ray.GetPoint(dist);
                if (c.Enter(p, p) >= 0) best = new RaycastHit2D { collider = c, point = p, distance = dist };
            }
            return best.collider != null ? best : default;
        }
    }
}
