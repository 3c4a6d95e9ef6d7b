/*
 * Scene singleton that tracks the bubble currently acting in the scenario and sorts it by its
 * sprite color against four inspector colors. SetBubble raises the status and success events, and
 * CheckBubbleGoal resets a bubble that has the error color.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BubbleManager : Singleton<BubbleManager>
{
    public static Action<bool> OnChangeStatus;
    public static Action OnSuccess;

    public Color _initialColor;
    public Color _goalColor;
    public Color _successColor;
    public Color _errorColor;

    public Bubble _bubble;
    public Bubble _invertGravityBubble;

    /// <summary>
    /// The static color accessors read the single instance, so Singleton.Awake must have set
    /// _instance before any of them is used.
    /// </summary>
    public static Color InitialColor { get => _instance._initialColor; }
    public static Color GoalColor { get => _instance._goalColor; }
    public static Color SuccessColor { get => _instance._successColor; }
    public static Color ErrorColor { get => _instance._errorColor; }

    //Set bubble that is interacting with the scenario
    public static void SetBubble(Bubble bubble)
    {
        _instance._bubble = bubble;

        //If it is a dangerous bubble or a goal set RP color
        if (bubble.CurrentColor == InitialColor)
            return;

        // The goal color raises both events with true. Every other color that is not the initial
        // one reports false, and that includes SuccessColor unless it equals GoalColor.
        if (bubble.CurrentColor == GoalColor)
        {
            OnChangeStatus?.Invoke(true);
            OnSuccess?.Invoke();
        }    
        else
        {
            OnChangeStatus?.Invoke(false);
        }

        //Set invert gravity
        if (bubble.CurrentColor == SuccessColor)
            _instance._invertGravityBubble = bubble;
    }

    /// <summary>
    /// Resets the stored bubble only when its color is ErrorColor, so SetBubble must have stored a
    /// bubble first.
    /// </summary>
    public static void CheckBubbleGoal()
    {
        Bubble bubble = _instance._bubble;
        if (bubble.CurrentColor == ErrorColor)
            bubble.ResetBubble();

    }

    protected override void OnSceneUnloaded(Scene currentScene)
    {

    }
}
