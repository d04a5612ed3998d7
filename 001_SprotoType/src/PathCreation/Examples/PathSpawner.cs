using UnityEngine;

namespace PathCreation.Examples {
    // Spawns several paths and places a path follower object at the start of each
    public class PathSpawner : MonoBehaviour {

        public PathCreator pathPrefab;
        public PathFollower followerPrefab;
        public Transform[] spawnPoints;
        // Called once on start, generate a path at each of the transforms' positions.
        void Start () {

            for (int i = 0; i < spawnPoints.Length; i++) {
                // Create path
                PathCreator pathCreator = Instantiate (pathPrefab, spawnPoints[i].position, spawnPoints[i].rotation);

                // Create path follower
                PathFollower spawnedFollower = Instantiate (followerPrefab);
                // This is set before the follower's Start runs, so it still subscribes to path
                // updates and begins at distance zero.
                spawnedFollower.pathCreator = pathCreator;

                // Parent under spawn point
                pathCreator.transform.parent = spawnPoints[i];
            }
        }

    }
}
