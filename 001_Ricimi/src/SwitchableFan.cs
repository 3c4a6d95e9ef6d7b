/*
 * SwitchableObject subclass that overrides Turn, which takes an activation flag.
 */
using UnityEngine;

public class SwitchableFan : SwitchableObject
{
    public override void Turn(bool activate) { }
}
