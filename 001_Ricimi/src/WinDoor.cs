/*
 * Holds a door animator plus a solid box collider and a trigger box collider.
 */
using UnityEngine;

public class WinDoor : MonoBehaviour
{
    public Animator _animator;
    public BoxCollider2D _boxCollider, _boxTrigger;
}
