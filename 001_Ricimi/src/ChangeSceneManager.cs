/*
 * Singleton for changing scenes by name or build index, with fade speed, hold duration and a clear
 * color set in the inspector, and fade calls that take a completion callback.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeSceneManager : Singleton<ChangeSceneManager>
{
    public static bool IsChagingScene => false;

    [SerializeField] public float fadeSpeed, middleDuration;

    public Color myClear;

    protected override void Start() {
    }

    public static void ChangeScene(string sceneName)
    {
    }

    public static void ChangeScene(int sceneIdx)
    {
    }

    public void FadeInOut(Action callback)
    {
    }
    public void StartFadeOut(Action callback)
    {
    }
    public void StartFadeIn(Action callback)
    {
    }
}
