using UnityEngine;

/// <summary>
/// Singleton that keeps the player's transform and lets static code read or replace it.
/// </summary>
public class PlayerManager : Singleton<PlayerManager>
{
    [SerializeField]
    protected Transform _player;

    public static Transform PlayerTrans { get => _instance._player; }

    public static void SetPlayerTransform(Transform player)
    {
        _instance._player = player;
    }
}
