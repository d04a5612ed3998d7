/*
 * Runs in edit mode and fills a holder object with prefab copies spaced evenly along a path.
 * Calling TriggerUpdate on the base class runs PathUpdated, which calls Generate. Generate first
 * deletes every child of the holder and then instantiates fresh copies, so repeated updates
 * replace the copies instead of piling them up.
 */
using UnityEngine;

namespace PathCreation.Examples {
    // This example script places objects along the path at regular spacings.
    [ExecuteInEditMode]
    public class PathPlacer : PathSceneTool {

        public GameObject prefab;
        public GameObject holder;
        public float spacing = 3;
        const float minSpacing = .1f;

        void Generate () {
            if (pathCreator != null && prefab != null && holder != null) {
                DestroyObjects ();

                VertexPath path = pathCreator.path;

                // Writes the clamped value back into the field and keeps the loop below finite.
                // For example, a spacing of 0 becomes 0.1, so a path of length 10 gets about 100
                // copies.
                spacing = Mathf.Max (minSpacing, spacing);
                float dst = 0;

                // The strict less-than keeps copies off the exact end of the path. For example,
                // length 9 with spacing 3 places copies at 0, 3 and 6.
                while (dst < path.length) {
                    Vector3 point = path.GetPointAtDistance (dst);
                    Quaternion rot = path.GetRotationAtDistance (dst);
                    Instantiate (prefab, point, rot, holder.transform);
                    dst += spacing;
                }
            }
        }

        // Delete all the child objects that were created in Generate
        void DestroyObjects () {
            int numChildren = holder.transform.childCount;
            // Counts down from the last child because DestroyImmediate removes each child at once,
            // which would shift the indices of later children.
            for (int i = numChildren - 1; i >= 0; i--) {
                DestroyImmediate (holder.transform.GetChild (i).gameObject, false);
            }
        }

        protected override void PathUpdated () {
            if (pathCreator != null) {
                Generate ();
            }
        }
    }
}
