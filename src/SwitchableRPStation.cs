/*
 * Uses the base behaviour, which only records the active state.
 */
using UnityEngine;

public class SwitchableRPStation : SwitchableObject
{
}
