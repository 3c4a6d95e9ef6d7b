/*
 * Singleton that covers the screen with a background image and fades it to opaque, then runs a
 * callback such as loading a scene. It waits middleDuration seconds, fades back to clear and then
 * destroys itself. ChangeScene goes through FadeInOut, while StartFadeOut and StartFadeIn each run
 * one half alone. StartFadeIn also ends by destroying the object.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeSceneManager : Singleton<ChangeSceneManager>
{
    [SerializeField]
    public float fadeSpeed;
    [SerializeField]
    public float middleDuration;
    [SerializeField]
    public Image _backGround;
    public Color myClear;

    /// <summary>
    /// True while the manager object exists, and false once FadeIn has destroyed it.
    /// </summary>
    public static bool IsChagingScene { get => _instance != null; }

    protected override void Start()
    {
        RectTransform rtTf = GetComponent<RectTransform>();
        // Parenting the overlay to the main camera and placing it 0.1 beyond the near clip plane
        // keeps it in front of the scene as the camera moves.
        rtTf.parent = Camera.main.transform;

        rtTf.localPosition = new Vector3(rtTf.localPosition.x, rtTf.localPosition.y , Camera.main.nearClipPlane + 0.1f);
    }
    public static void ChangeScene(string sceneName)
    {
        _instance.FadeInOut(()=> { SceneManager.LoadScene(sceneName); });
    }

    public static void ChangeScene(int sceneIdx)
    {
        _instance.FadeInOut(()=> { SceneManager.LoadScene(sceneIdx); });
    }

    public void FadeInOut(Action callback)
    {
        StartCoroutine(FadeInOutScreen(callback));
    }

    public void StartFadeOut(Action callback)
    {
        StartCoroutine(FadeOut(callback));
    }

    public void StartFadeIn(Action callback)
    {
        StartCoroutine(FadeIn(callback));
    }

    IEnumerator FadeInOutScreen(Action callback)
    {
        yield return StartCoroutine(FadeOut(callback));

        yield return new WaitForSeconds(middleDuration);

        yield return StartCoroutine(FadeIn(()=> { }));
    }

    /// <summary>
    /// Alpha changes by fadeSpeed per frame, not per second, so with fadeSpeed 0.05 a full fade
    /// takes 20 frames. fadeSpeed must be positive, or this loop and the one in FadeIn never end.
    /// </summary>
    IEnumerator FadeOut(Action callback)
    {
        while (_backGround.color.a < 1.0f)
        {
            myClear = new Color(_backGround.color.r, _backGround.color.g, _backGround.color.b, _backGround.color.a + fadeSpeed);
            _backGround.color = myClear;
            yield return new WaitForEndOfFrame();
        }

        myClear = new Color(_backGround.color.r, _backGround.color.g, _backGround.color.b, 1);

        if (callback != null)
            callback();
    }

    IEnumerator FadeIn(Action callback)
    {
        while( _backGround.color.a > 0.0f)
        {
            myClear = new Color(_backGround.color.r, _backGround.color.g, _backGround.color.b, _backGround.color.a - fadeSpeed);
            _backGround.color = myClear;
            yield return new WaitForEndOfFrame();
        }

        myClear = new Color(_backGround.color.r, _backGround.color.g, _backGround.color.b, 0);

        if (callback != null)
            callback();

        Destroy(gameObject);
    }


}
