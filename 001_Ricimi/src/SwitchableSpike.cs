/*
 * SwitchableObject subclass whose Start and Switch overrides run the base versions, and which
 * overrides Turn.
 */
using UnityEngine;

public class SwitchableSpike : SwitchableObject
{
    protected override void Start()
    {
        // Calling base keeps SwitchableObject's own start-up steps.
        base.Start();
    }

    public override void Switch()
    {
        base.Switch();
    }

    public override void Turn(bool activate) { }
}
