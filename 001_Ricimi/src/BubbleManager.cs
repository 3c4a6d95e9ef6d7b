/*
 * Singleton that owns the bubble color palette and exposes static events for status changes and
 * success. Static color getters read from the scene instance, so the instance must exist before
 * they are used.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BubbleManager : Singleton<BubbleManager>
{
    public static Action<bool> OnChangeStatus;
    public static Action OnSuccess;

    public Color _initialColor, _goalColor, _successColor, _errorColor;

    /// <summary>
    /// Reading any of these getters while Instance is null throws a NullReferenceException.
    /// </summary>
    public static Color InitialColor { get => Instance._initialColor; }
    public static Color GoalColor { get => Instance._goalColor; }
    public static Color SuccessColor { get => Instance._successColor; }
    public static Color ErrorColor { get => Instance._errorColor; }

    public static void SetBubble(Bubble bubble)
    {
    }

    public static void CheckBubbleGoal()
    {
    }

    protected override void OnSceneUnloaded(Scene currentScene)
    {
    }
}
