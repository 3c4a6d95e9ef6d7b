/*
 * SwitchableObject subclass that keeps all base behaviour without overrides.
 */
using UnityEngine;

public class SwitchableRPStation : SwitchableObject
{
}
