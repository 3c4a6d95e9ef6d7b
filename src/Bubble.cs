/*
 * Holds a bubble's tuning values, tag names and component references. CurrentColor reads the
 * sprite's color, which BubbleManager compares with its palette.
 */
using UnityEngine;
using PathCreation;

public class Bubble : MonoBehaviour
{
    public float _impulseForce;
    public string _unbounceTag;
    public string _destroyTag;
    public string _fanTag;
    public string _goalTag;
    public bool _ignoreVelcocityInFan;

    public Vector3 _initialDir;

    public SpriteRenderer _spriteRenderer;
    public Animator _animator;
    public PathMovement _pathMovement;

    public Color CurrentColor { get => _spriteRenderer.color; }
    
    /// <summary>
    /// Returns the bubble to its starting path state: distance travelled is zero, movement is
    /// stopped and the animator's play flag is cleared.
    /// </summary>
    public void ResetBubble()
    {
        _pathMovement._pathLenght = 0;
        _pathMovement._running = false;
        _animator.SetBool("play", false);
    }
}
