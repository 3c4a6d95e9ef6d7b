using UnityEngine;

public abstract class SwitchableObject : MonoBehaviour
{
    [SerializeField]
    protected bool _activate;

    [SerializeField]
    protected BoxCollider2D _boxCollider;

    [SerializeField]
    protected SpriteRenderer _spriteRenderer;

    /// <summary>
    /// Applies the serialized starting state so visuals and colliders match it from the first
    /// frame.
    /// </summary>
    protected virtual void Start()
    {
        Turn(_activate);
    }

    /// <summary>
    /// Flips the state through Turn, so subclass visuals update too.
    /// </summary>
    public virtual void Switch()
    {
        Turn(_activate == true ? false : true);
    }

    /// <summary>
    /// Any type of switchable must have this method
    /// </summary>
    /// <param name="activate">State true or false switchable</param>
    public virtual void Turn(bool activate) 
    {
        _activate = activate;
    }
}
