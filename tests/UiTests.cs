/*
 * Tests the Ricimi UI components: press-driven and tinted buttons, sound and music toggles backed
 * by PlayerPrefs keys, music and image fades, a spin wheel, popup openers, popup closing and the
 * overlay scene transition. Pointer handlers are called directly through their interfaces with one
 * reused event, not through an event system. Timing is checked frame by frame with Host.RunFrames,
 * mostly at 0.125 s, so a 0.5 s duration spans four frames. PlayerPrefs keys persist between
 * tests, so the toggle tests set the keys they check before toggling.
 */
using System.Collections.Generic;
using Ricimi;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ButtonTests : SceneTest
{
    /// <summary>
    /// The tints the TintedButton is expected to apply: 0.85 grey on hover and 0.7 grey while
    /// pressed.
    /// </summary>
    static readonly Color Hover = new Color(0.85f, 0.85f, 0.85f), Pressed = new Color(0.7f, 0.7f, 0.7f);
    readonly PointerEventData pointer = new PointerEventData();
    int clicks;

    [Fact]
    public void AnimatedButtonClicksOnPressOnlyWhileInteractable()
    {
        var button = Add<AnimatedButton>();
        // AnimatedButton fires onClick on pointer down, without waiting for release.
        button.onClick.AddListener(() => clicks++);
        ((IPointerDownHandler)button).OnPointerDown(pointer);
        Assert.Equal(1, clicks);

        // Once the button is not interactable, a press no longer clicks.
        button.interactable = false;
        ((IPointerDownHandler)button).OnPointerDown(pointer);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void TintedButtonTintsAndClicksOnRelease()
    {
        var image = Add<Image>();
        var button = image.gameObject.AddComponent<TintedButton>();
        button.onClick.AddListener(() => clicks++);

        ((IPointerEnterHandler)button).OnPointerEnter(pointer);
        // Entering tints the image hover grey, and exiting returns it to white.
        Assert.Equal(Hover, image.color);
        ((IPointerExitHandler)button).OnPointerExit(pointer);
        Assert.Equal(Color.white, image.color);
        ((IPointerDownHandler)button).OnPointerDown(pointer);
        // Pressing only tints; the click comes on release, which also returns the tint to hover.
        Assert.Equal(Pressed, image.color);
        Assert.Equal(0, clicks);
        ((IPointerUpHandler)button).OnPointerUp(pointer);
        Assert.Equal(Hover, image.color);
        Assert.Equal(1, clicks);
    }

    // A toggle button: an Image, a SpriteSwapper and the button itself.
    static (T, Image, Sprite) Toggle<T>() where T : Component
    {
        // Returns the enabled sprite, so a test can tell which icon the image shows.
        var image = Add<Image>();
        var swapper = image.gameObject.AddComponent<SpriteSwapper>();
        swapper.enabledSprite = new Sprite();
        swapper.disabledSprite = new Sprite();
        return (image.gameObject.AddComponent<T>(), image, swapper.enabledSprite);
    }

    [Fact]
    public void SoundButtonFlipsSoundsAndItsIcon()
    {
        var (button, image, on) = Toggle<SoundButton>();
        // Starting from 0, each Toggle flips the stored flag and the icon follows it: 1 shows the
        // enabled sprite and 0 does not.
        PlayerPrefs.SetInt("soundsEnabled", 0);
        button.Toggle();
        Assert.Equal(1, PlayerPrefs.GetInt("soundsEnabled"));
        Assert.Same(on, image.sprite);
        button.Toggle();
        Assert.Equal(0, PlayerPrefs.GetInt("soundsEnabled"));
        Assert.NotSame(on, image.sprite);
    }

    [Fact]
    public void MusicButtonIconFollowsMusicNotSounds()
    {
        var (button, image, on) = Toggle<MusicButton>();
        // The music toggle writes "musicEnabled" and its icon follows that key. Even after
        // soundsEnabled is set to 1, toggling music back to 0 shows the icon as off.
        PlayerPrefs.SetInt("soundsEnabled", 0);
        PlayerPrefs.SetInt("musicEnabled", 0);
        button.Toggle();
        Assert.Equal(1, PlayerPrefs.GetInt("musicEnabled"));
        Assert.Same(on, image.sprite);

        PlayerPrefs.SetInt("soundsEnabled", 1);
        button.Toggle();
        Assert.NotSame(on, image.sprite);
    }

    [Fact]
    public void SwappersShowTheirSetting()
    {
        var image = Add<Image>();
        var colours = image.gameObject.AddComponent<ColorSwapper>();
        colours.enabledColor = new Color(0, 1, 0);
        colours.disabledColor = new Color(1, 0, 0);
        var sprites = image.gameObject.AddComponent<SpriteSwapper>();
        sprites.disabledSprite = new Sprite();

        // ColorSwapper picks enabledColor when "soundsEnabled" is 1 and disabledColor when it is
        // 0.
        PlayerPrefs.SetInt("soundsEnabled", 1);
        colours.SwapColor();
        Assert.Equal(colours.enabledColor, image.color);
        PlayerPrefs.SetInt("soundsEnabled", 0);
        colours.SwapColor();
        Assert.Equal(colours.disabledColor, image.color);

        // A key that was never written counts as disabled, giving the disabled sprite.
        sprites.SwapSprite("neverSet");
        Assert.Same(sprites.disabledSprite, image.sprite);
    }
}

public class FadeTests : SceneTest
{
    [Fact]
    public void BackgroundMusicFadesToExactBounds()
    {
        var music = Add<BackgroundMusic>();
        var source = music.gameObject.AddComponent<AudioSource>();
        // From the AudioSource's default volume of 1, the fade is partway after 0.7 s and exactly
        // 0 by 0.9 s, so it stops at the bound instead of overshooting.
        music.FadeOut();
        Host.RunFrames(7, 0.1f);
        Assert.InRange(source.volume, 0.1f, 0.2f);
        Host.RunFrames(2, 0.1f);
        Assert.Equal(0f, source.volume);

        source.volume = 0.5f;
        // From 0.5, the fade-in rises to exactly 1 within 0.5 s.
        music.FadeIn();
        Host.RunFrames(3, 0.1f);
        Assert.InRange(source.volume, 0.85f, 0.95f);
        Host.RunFrames(2, 0.1f);
        Assert.Equal(1f, source.volume);
    }

    [Fact]
    public void FaderRestartsFromItsBoundAndTakesItsDuration()
    {
        var image = Add<Image>();
        var fader = image.gameObject.AddComponent<Fader>();
        // The new Image starts at alpha 1 yet reads 0.25 right after FadeIn, so the fade restarts
        // from 0 and takes its first step during the call. FadeOut likewise restarts from 1, and
        // each fade completes within four frames (0.5 s).
        fader.FadeIn();
        var alphas = new List<float> { image.color.a };
        Host.RunFrames(4, Frame);
        alphas.Add(image.color.a);
        fader.FadeOut();
        alphas.Add(image.color.a);
        Host.RunFrames(4, Frame);
        alphas.Add(image.color.a);
        Assert.Equal(new[] { 0.25f, 1, 0.75f, 0 }, alphas);
    }

    [Fact]
    public void SpinWheelTurnsByTheCurveOverOneSecond()
    {
        var wheel = Add<SpinWheel>();
        // The curve maps time 0 to no turn and time 1 to half a turn.
        wheel.AnimationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 0.5f));
        wheel.Spin();
        Host.RunFrames(3, Frame);
        // Half way, the flat-tangent curve gives 0.25 of a turn: 90 degrees about z.
        Assert.Equal(0.7071f, wheel.transform.rotation.z, 3);
        // By one second the wheel is half a turn round, 180 degrees about z, whose quaternion z is
        // 1 or -1.
        Host.RunFrames(5, Frame);
        Assert.Equal(1f, System.Math.Abs(wheel.transform.rotation.z), 3);
    }
}

public class PopupTests : SceneTest
{
    readonly GameObject canvas;

    public PopupTests()
    {
        // A GameObject named "Canvas" with no Canvas component yet; the tests add one when needed.
        canvas = new GameObject("Canvas");
    }

    [Fact]
    public void PopupOpenerCopiesThePrefabUnderTheCanvas()
    {
        var opener = Add<PopupOpener>();
        opener.popupPrefab = new GameObject("Popup");
        opener.popupPrefab.transform.localPosition = new Vector3(1, 2, 0);

        // Without a Canvas component, nothing is opened.
        opener.OpenPopup();
        Assert.Equal(0, canvas.transform.childCount);

        // With one, the copy goes under the canvas and keeps the prefab's local position even
        // though the canvas was moved.
        canvas.AddComponent<Canvas>().transform.position = new Vector3(10, 0, 0);
        opener.OpenPopup();
        Assert.Equal(1, canvas.transform.childCount);
        Transform popup = canvas.transform.GetChild(0);
        Assert.NotSame(opener.popupPrefab, popup.gameObject);
        Assert.Equal(new Vector3(1, 2, 0), popup.localPosition);

        // Once renamed, the object gets no second copy, so the opener needs the name as well as
        // the component.
        canvas.name = "Other";
        opener.OpenPopup();
        Assert.Equal(1, canvas.transform.childCount);
    }

    [Fact]
    public void PlayPopupOpenerLightsTheCopysStars()
    {
        canvas.AddComponent<Canvas>();
        var prefab = Add<PlayPopup>("Play Popup");
        prefab.enabledColor = new Color(1, 1, 0);
        prefab.disabledColor = new Color(0.5f, 0.5f, 0.5f);
        var stars = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            stars[i] = Add<Image>("Star");
            stars[i].transform.SetParent(prefab.transform);
        }
        prefab.leftStarImage = stars[0];
        prefab.middleStarImage = stars[1];
        prefab.rightStarImage = stars[2];
        var opener = Add<PlayPopupOpener>();
        opener.popupPrefab = prefab.gameObject;

        // The copy's three stars are lit in enabledColor, while the prefab's own star images stay
        // white.
        opener.OpenPopup();
        var popup = canvas.transform.GetChild(0).GetComponent<PlayPopup>();
        Assert.Equal(new[] { prefab.enabledColor, prefab.enabledColor, prefab.enabledColor },
            new[] { popup.leftStarImage.color, popup.middleStarImage.color, popup.rightStarImage.color });
        Assert.All(stars, star => Assert.Equal(Color.white, star.color));

        // With one star achieved, only the left star stays lit.
        popup.SetAchievedStars(1);
        Assert.Equal(new[] { prefab.enabledColor, prefab.disabledColor, prefab.disabledColor },
            new[] { popup.leftStarImage.color, popup.middleStarImage.color, popup.rightStarImage.color });
    }

    [Fact]
    public void PopupClosesAfterHalfASecondOfScaledTime()
    {
        var popup = Add<Popup>();
        // At time scale 0, a full second of frames does not close the popup, so its delay runs on
        // scaled time.
        Time.timeScale = 0;
        popup.Close();
        Host.RunFrames(8, Frame);
        Assert.True(popup != null);

        // At scale 1 the popup survives 0.375 s and is gone at 0.5 s, on the fourth frame.
        Time.timeScale = 1;
        Host.RunFrames(3, Frame);
        Assert.True(popup != null);
        Host.RunFrames(1, Frame);
        Assert.True(popup == null);
    }
}

public class SceneTransitionTests : SceneTest
{
    static SceneTransition Make(Color color)
    {
        var transition = Add<SceneTransition>();
        transition.scene = "Level3";
        // 0.5 s, four frames, for each half of the transition.
        transition.duration = 0.5f;
        transition.color = color;
        return transition;
    }

    [Fact]
    public void TransitionFadesInLoadsAndFadesOut()
    {
        Make(new Color(0, 0, 0, 0)).PerformTransition();
        // The overlay is created under the default GameObject name. It holds a screen-space
        // overlay Canvas at sorting order 32767, the highest value a sorting order can take, so it
        // draws above other canvases.
        GameObject overlay = GameObject.Find("New Game Object");
        Canvas canvas = overlay.GetComponent<Canvas>();
        Assert.Equal(RenderMode.ScreenSpaceOverlay, canvas.renderMode);
        Assert.Equal(32767, canvas.sortingOrder);

        Image image = overlay.GetComponent<Image>();
        // As with the other fades, the first alpha is read after the first step. Full cover comes
        // at frame 3, Level3 is active at frame 5, and the overlay is clear by frame 7.
        var (alphas, scenes) = Watch(image, 8);
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1, 0.75f, 0.5f, 0.25f, 0, 0 }, alphas);
        Assert.Equal(new[] { "Test", "Test", "Test", "Test", "Level3" }, scenes.GetRange(0, 5));
        // The overlay stays through frame 8 and is destroyed on frame 9.
        Assert.True(overlay != null);
        Host.RunFrames(1, Frame);
        Assert.True(overlay == null);
    }

    [Fact]
    public void OpaqueTransitionLoadsOnTheNextFrame()
    {
        // An opaque colour already covers the screen, so the load comes after a single frame.
        Make(Color.black).PerformTransition();
        Host.RunFrames(1, Frame);
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        Host.RunFrames(6, Frame);
    }
}
