/*
 * Abstract base for switchable objects, holding an activation flag and a 2D box collider set in
 * the inspector, with virtual Start, Switch and Turn for subclasses.
 */
using UnityEngine;

public abstract class SwitchableObject : MonoBehaviour
{
    [SerializeField] protected bool _activate;
    [SerializeField] protected BoxCollider2D _boxCollider;

    protected virtual void Start() { }

    public virtual void Switch() { }
    public virtual void Turn(bool activate) { }
}
