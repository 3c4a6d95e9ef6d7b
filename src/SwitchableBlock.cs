/*
 * An active block is faint at alpha 0.15 and solid. An inactive block is at alpha 0.35 with its
 * collider off.
 */
using UnityEngine;

public class SwitchableBlock : SwitchableObject
{
    public override void Turn(bool activate)
    {
        Color color = _spriteRenderer.color;
        _spriteRenderer.color = new Color(color.r, color.g, color.b, activate == true ? 0.15f : 0.35f);

        _boxCollider.enabled = activate;

        _activate = activate;
    }
}
