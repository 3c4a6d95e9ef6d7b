using UnityEngine;

/// <summary>
/// Shows the bridge and enables its collider only while active.
/// </summary>
public class SwitchableBridge : SwitchableObject
{
    public override void Turn(bool activate)
    {
        _spriteRenderer.enabled = activate;

        _boxCollider.enabled = activate;

        _activate = activate;
    }
}
