/*
 * Holds a bubble's impulse force, start direction, tag names for bounce, destroy, fan and goal
 * contacts, and a flag about velocity inside fans, and reports its color from a sprite renderer.
 */
using PathCreation;
using UnityEngine;

public class Bubble : MonoBehaviour
{
    public float _impulseForce;
    public string _unbounceTag, _destroyTag, _fanTag, _goalTag;
    public bool _ignoreVelcocityInFan;
    public Vector3 _initialDir;

    /// <summary>
    /// Looks up the renderer on every read, and Unity searches this object before its children.
    /// </summary>
    public Color CurrentColor { get => GetComponentInChildren<SpriteRenderer>().color; }

    public void ResetBubble()
    {
    }
}
