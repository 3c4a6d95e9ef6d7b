/*
 * Singleton offering static queries for movement and look vectors, button presses, sprinting and
 * the active control scheme, plus an event that carries a flag when the mouse scheme changes.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

/// <summary>
/// RequireComponent makes Unity add a PlayerInput when this component is added, and blocks removing
/// the PlayerInput while this remains.
/// </summary>
[RequireComponent(typeof(PlayerInput))]
public class InputManager : Singleton<InputManager>
{
    /// <summary>
    /// Subscribers receive a bool describing the mouse scheme state.
    /// </summary>
    public static Action<bool> OnMouseSchemeChange;

    protected override void Awake()
    {
    }

    protected override void OnSceneUnloaded(Scene currentScene) {
    }

    public static Vector2 MovementVector() => Vector2.zero;
    public static Vector2 LookVector() => Vector2.zero;

    public static bool PauseButtonPressed() => false;
    public static bool InteractButtonPressed() => false;
    public static bool InitBubbleButtonPressed() => false;
    public static bool ResetLevelButtonPressed() => false;
    
    public static bool IsMouseScheme() => false;
    public static string GetCurrentScheme() => "";
    
    public static bool SprintPressed() => false;
}
