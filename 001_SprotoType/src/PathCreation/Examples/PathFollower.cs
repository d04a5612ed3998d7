using UnityEngine;

namespace PathCreation.Examples {
    // Moves along a path at constant speed.
    // Depending on the end of path instruction, will either loop, reverse, or stop at the end of the path.
    public class PathFollower : MonoBehaviour {

        public PathCreator pathCreator;
        public EndOfPathInstruction endOfPathInstruction;
        public float speed = 5;
        /// <summary>
        /// This keeps growing, and endOfPathInstruction decides how distances past the end map back
        /// onto the path.
        /// </summary>
        float distanceTravelled;

        void Start () {
            // If pathCreator is unset at Start, later path changes are never tracked, even if one
            // is assigned afterwards.
            if (pathCreator != null) {
                // Subscribed to the pathUpdated event so that we're notified if the path changes during the game
                pathCreator.pathUpdated += OnPathChanged;
            }
        }

        void Update () {
            if (pathCreator != null) {
                // Scaling by deltaTime keeps speed in units per second whatever the frame rate.
                distanceTravelled += speed * Time.deltaTime;
                transform.position = pathCreator.path.GetPointAtDistance (distanceTravelled, endOfPathInstruction);
                transform.rotation = pathCreator.path.GetRotationAtDistance (distanceTravelled, endOfPathInstruction);
            }
        }

        // If the path changes during the game, update the distance travelled so that the follower's position on the new path
        // is as close as possible to its position on the old path
        void OnPathChanged () {
            distanceTravelled = pathCreator.path.GetClosestDistanceAlongPath (transform.position);
        }
    }
}
