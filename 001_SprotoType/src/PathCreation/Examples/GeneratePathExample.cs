using UnityEngine;

namespace PathCreation.Examples {
    [RequireComponent (typeof (PathCreator))]
    public class GeneratePathExample : MonoBehaviour {
        // NOTE: Though not compulsory, this script requires the GameObject to have a PathCreator component
        // This is specified by the [RequireComponent(typeof(PathCreator))] attribute at the top
        // This means that whenever this script is attached to a GameObject, Unity will make sure a PathCreator is also attached to it, creating one if necessary

        public Transform[] waypoints;
        public bool closedLoop = true;

        void Start () {
            // With no waypoints the PathCreator keeps whatever path it already has.
            if (waypoints.Length > 0) {
                BezierPath bezierPath = new BezierPath (waypoints, closedLoop, PathSpace.xyz);
                // Assigning this replaces the component's previous path entirely.
                GetComponent<PathCreator> ().bezierPath = bezierPath;
            }
        }
    }
}
