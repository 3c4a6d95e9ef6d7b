using UnityEngine;

/// <summary>
/// A bubble's progress along its path: the distance travelled and whether it is moving.
/// </summary>
public class PathMovement : MonoBehaviour
{
    public float _pathLenght;
    public bool _running;
}
