/*
 * Stores waypoint transforms and a closed-loop flag on an object that has a PathCreator.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    [RequireComponent(typeof(PathCreator))]
    public class GeneratePathExample : MonoBehaviour
    {
        public bool closedLoop = true;
        public Transform[] waypoints;
    }
}
