/*
 * Singleton that survives scene loads and offers static queries for movement, look, button presses
 * and the control scheme, plus an event for scheme changes. As written, each query returns a
 * neutral value: a zero vector, false or an empty scheme name.
 */
using System;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine;



/// <summary>
/// Unity adds a PlayerInput to any object that is given this component.
/// </summary>
[RequireComponent(typeof(PlayerInput))]
public class InputManager : Singleton<InputManager>
{
    public static Action<bool> OnMouseSchemeChange;

    /// <summary>
    /// The base Awake must run first to register the instance before the object and its parent are
    /// kept across scene loads.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(transform.parent);
    }

    protected override void OnSceneUnloaded(Scene currentScene)
    {
    }

    public static Vector2 MovementVector()
    {
        return Vector2.zero;
    }

    public static Vector2 LookVector()
    {
        return Vector2.zero;
    }

    public static bool PauseButtonPressed()
    {
        return false;
    }

    public static bool InteractButtonPressed()
    {
        return false;
    }

    public static bool InitBubbleButtonPressed()
    {
        return false;
    }

    public static bool ResetLevelButtonPressed()
    {
        return false;
    }

    public static bool IsMouseScheme()
    {
        return false;
    }

    public static string GetCurrentScheme()
    {
        return "";
    }

    public static bool SprintPressed()
    {
        return false;
    }
}
