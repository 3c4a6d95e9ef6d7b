/*
 * Stores a path prefab, a follower prefab and the points where they spawn.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    public class PathSpawner : MonoBehaviour
    {
        public PathCreator pathPrefab;
        public PathFollower followerPrefab;
        public Transform[] spawnPoints;
    }
}
