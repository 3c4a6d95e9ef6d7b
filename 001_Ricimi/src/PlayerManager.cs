/*
 * Singleton with static calls to set and read the player's transform.
 */
using UnityEngine;

public class PlayerManager : Singleton<PlayerManager>
{
    public static Transform PlayerTrans => null;
    public static void SetPlayerTransform(Transform player) { }
}
