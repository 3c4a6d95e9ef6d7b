/*
 * Settings for moving along a PathCreator's path: the path, the speed, and what to do at the end.
 */
using UnityEngine;

namespace PathCreation.Examples
{
    public class PathFollower : MonoBehaviour
    {
        public PathCreator pathCreator;
        public EndOfPathInstruction endOfPathInstruction;
        public float speed = 5;
    }
}
