using UnityEngine;

namespace PathCreation.Examples {
    // Base class for objects that get placed along the path (e.g. spikes along a platform)
    // Defines a method PathUpdated() which gets called when a change is made to a path (so that the object can also be updated)
    [ExecuteInEditMode]
    public abstract class PathSceneTool : MonoBehaviour {

        public PathCreator pathCreator;
        public bool autoUpdate = true;
        public event System.Action onDestroyed;

        protected VertexPath path {
            get {
                // This throws a NullReferenceException if pathCreator is unassigned.
                return pathCreator.path;
            }
        }

        /// <summary>
        /// This lets other code force the subclass to refresh.
        /// </summary>
        public void TriggerUpdate () {
            PathUpdated ();
        }

        protected abstract void PathUpdated ();

        protected virtual void OnDestroy () {
            // Raising an event with no subscribers would throw, hence the null check.
            if (onDestroyed != null) {
                onDestroyed ();
            }
        }
    }
}
