using UnityEngine;

/// <summary>
/// Holds the door's animator, a solid collider and a trigger collider.
/// </summary>
public class WinDoor : MonoBehaviour
{
    public Animator _animator;
    public BoxCollider2D _boxCollider;
    public BoxCollider2D _boxTrigger;
}
