using UnityEngine;

/// <summary>
/// Shows the fan and enables its collider only while active.
/// </summary>
public class SwitchableFan : SwitchableObject
{
    public override void Turn(bool activate)
    {
        _spriteRenderer.enabled = activate;

        _boxCollider.enabled = activate;

        _activate = activate;
    }
}
