/*
 * Tests for the bubble goal logic, scene fading, the input and player managers, the pause menu,
 * the serializable dictionary and switchable level pieces. Every class but
 * SerializableDictionaryTests derives from SceneTest, so each test begins in a freshly loaded
 * "Test" scene at time scale 1 and moves time only through Host.RunFrames, mostly in steps of
 * Frame (0.125 s). Results are read back through public fields, static callbacks, or private
 * serialized fields reached with SceneTest.Set and Get. Objects kept through loads are destroyed
 * by the test that made them, because the next test's scene load would not remove them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BubbleTests : SceneTest
{
    /// <summary>
    /// Four distinct colours, so each bubble made in a test matches exactly one of the manager's
    /// colour settings: white initial, green goal, blue success, red error.
    /// </summary>
    static readonly Color Initial = Color.white, Goal = new Color(0, 1, 0), Success = new Color(0, 0, 1), Error = new Color(1, 0, 0);
    /// <summary>
    /// Holds each value passed to OnChangeStatus, in call order. xUnit builds a new instance for
    /// every test, so this list and the success counter start empty each time.
    /// </summary>
    readonly List<bool> statuses = new List<bool>();
    int successes;

    public BubbleTests()
    {
        // The manager lives in the fresh scene, and the tests read it back through
        // BubbleManager.Instance.
        var manager = Add<BubbleManager>();
        manager._initialColor = Initial;
        manager._goalColor = Goal;
        manager._successColor = Success;
        manager._errorColor = Error;
        // The callbacks are static, so each constructor rebinds them to this instance; otherwise
        // calls would still reach the list of an earlier test's instance.
        BubbleManager.OnChangeStatus = statuses.Add;
        BubbleManager.OnSuccess = () => successes++;
    }

    /// <summary>
    /// Builds a bubble in a visibly running state (path length 2.5, movement running, animator
    /// "play" true), so a reset shows up as each of those values changing.
    /// </summary>
    static Bubble MakeBubble(Color color)
    {
        var bubble = Add<Bubble>("Bubble");
        bubble._spriteRenderer = bubble.gameObject.AddComponent<SpriteRenderer>();
        bubble._spriteRenderer.color = color;
        bubble._animator = bubble.gameObject.AddComponent<Animator>();
        bubble._pathMovement = bubble.gameObject.AddComponent<PathMovement>();
        bubble._pathMovement._pathLenght = 2.5f;
        bubble._pathMovement._running = true;
        bubble._animator.SetBool("play", true);
        return bubble;
    }

    [Fact]
    public void ResetBubbleStopsARunningBubble()
    {
        Bubble bubble = MakeBubble(Error);
        Assert.Equal(Error, bubble.CurrentColor);

        // ResetBubble is expected to zero the path length and to stop both the movement and the
        // animation.
        bubble.ResetBubble();

        Assert.Equal(0, bubble._pathMovement._pathLenght);
        Assert.False(bubble._pathMovement._running);
        Assert.False(bubble._animator.GetBool("play"));
    }

    [Fact]
    public void SetBubbleReportsByColour()
    {
        Bubble initial = MakeBubble(Initial);
        // A bubble in the initial colour becomes the manager's current bubble but reports no
        // status and counts no success.
        BubbleManager.SetBubble(initial);
        Assert.Same(initial, BubbleManager.Instance._bubble);
        Assert.Empty(statuses);

        // The goal colour reports true once and raises OnSuccess once.
        BubbleManager.SetBubble(MakeBubble(Goal));
        Assert.Equal(new[] { true }, statuses);
        Assert.Equal(1, successes);

        // The error and success colours both report false and leave the success count at 1; the
        // success-coloured bubble is also kept as the invert-gravity bubble.
        BubbleManager.SetBubble(MakeBubble(Error));
        Bubble success = MakeBubble(Success);
        BubbleManager.SetBubble(success);
        Assert.Equal(new[] { true, false, false }, statuses);
        Assert.Equal(1, successes);
        Assert.Same(success, BubbleManager.Instance._invertGravityBubble);
    }

    [Fact]
    public void CheckBubbleGoalResetsOnlyAnErrorBubble()
    {
        Bubble goal = MakeBubble(Goal);
        BubbleManager.SetBubble(goal);
        // A goal bubble is left untouched, so its movement keeps running.
        BubbleManager.CheckBubbleGoal();
        Assert.True(goal._pathMovement._running);

        Bubble error = MakeBubble(Error);
        BubbleManager.SetBubble(error);
        // An error bubble is reset, which stops its path movement as ResetBubble does.
        BubbleManager.CheckBubbleGoal();
        Assert.False(error._pathMovement._running);
    }
}

public class ManagerTests : SceneTest
{
    // The camera is kept through loads, so the panel parented to it is too.
    static (ChangeSceneManager, Image, GameObject) MakeFader()
    {
        // Tagged MainCamera and kept through loads. The fade panel is expected to attach itself to
        // this camera, so each test destroys the camera at its end, or it would carry into the
        // next test's scene.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        UnityEngine.Object.DontDestroyOnLoad(camera);
        var panel = new GameObject("Fade");
        panel.AddComponent<RectTransform>();
        var image = panel.AddComponent<Image>();
        // Starts fully transparent, so any alpha seen later comes from the manager.
        image.color = new Color(0, 0, 0, 0);
        var manager = panel.AddComponent<ChangeSceneManager>();
        // The expected alphas step by 0.25 per frame, and the hold at full cover lasts
        // middleDuration, two frames (0.25 s).
        manager.fadeSpeed = 0.25f;
        manager.middleDuration = 2 * Frame;
        manager._backGround = image;
        // One frame lets the manager's start-up run, which places the panel under the camera.
        Host.RunFrames(1, Frame);
        return (manager, image, camera);
    }

    [Fact]
    public void ChangeSceneFadesLoadsHoldsAndFadesBack()
    {
        var (manager, image, camera) = MakeFader();
        Assert.Same(camera.transform, manager.transform.parent);
        // After that frame the panel sits at local depth 0.4 in front of the camera.
        Assert.Equal(0.4f, manager.transform.localPosition.z, 5);

        ChangeSceneManager.ChangeScene("Level2");
        // Watch reads the alpha once before any frame and once after each of 9 frames, giving 10
        // values. The first reading is already 0.25, so ChangeScene takes its first fade step
        // during the call itself.
        var (alphas, scenes) = Watch(image, 9);

        // Full cover is reached on frame 3; the scene loads on frame 5, and the hold ends on frame 6.
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1, 1, 1, 0.5f, 0.25f, 0, 0 }, alphas);
        Assert.Equal(new[] { "Test", "Test", "Test", "Test", "Level2" }, scenes.GetRange(0, 5));
        // By the ninth frame the manager no longer reports a change in progress.
        Assert.False(ChangeSceneManager.IsChagingScene);
        UnityEngine.Object.DestroyImmediate(camera);
    }

    [Fact]
    public void ChangeSceneByIndexAndSingleFades()
    {
        var (_, _, camera) = MakeFader();
        // The build-index overload runs the same cycle; 12 frames are more than the nine the
        // name-based test needed to finish.
        ChangeSceneManager.ChangeScene(1);
        Host.RunFrames(12, Frame);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.False(ChangeSceneManager.IsChagingScene);
        UnityEngine.Object.DestroyImmediate(camera);

        (ChangeSceneManager manager, _, camera) = MakeFader();
        // A lone fade-out reaches full cover within four 0.25 steps and calls its callback once.
        // The change flag stays set because no fade-in has run yet.
        int calls = 0;
        manager.StartFadeOut(() => calls++);
        Host.RunFrames(4, Frame);
        Assert.Equal(1, calls);
        Assert.True(ChangeSceneManager.IsChagingScene);
        // The fade-in then calls its own callback and clears the flag within five frames.
        manager.StartFadeIn(() => calls++);
        Host.RunFrames(5, Frame);
        Assert.Equal(2, calls);
        Assert.False(ChangeSceneManager.IsChagingScene);
        UnityEngine.Object.DestroyImmediate(camera);
    }

    [Fact]
    public void InputManagerKeepsItselfAndItsParentThroughALoad()
    {
        var parent = new GameObject("Input");
        var child = new GameObject("Input Manager");
        child.transform.SetParent(parent.transform);
        // Adding InputManager is expected to bring a PlayerInput onto the same object.
        var input = child.AddComponent<InputManager>();
        Assert.NotNull(child.GetComponent<PlayerInput>());

        SceneManager.LoadScene("Level2");
        Host.RunFrames(1, Frame);

        // Unity's overloaded == reports destroyed objects as null, so != null checks that both
        // objects survived the load.
        Assert.True(input != null && parent != null);
        // With no device input, movement is zero, pause is not pressed and the current scheme is
        // the empty string.
        Assert.Equal(Vector2.zero, InputManager.MovementVector());
        Assert.False(InputManager.PauseButtonPressed());
        Assert.Equal("", InputManager.GetCurrentScheme());
        // Destroyed here because it outlived the load and would otherwise stay into the next test.
        UnityEngine.Object.DestroyImmediate(parent);
    }

    [Fact]
    public void PlayerManagerKeepsTheLatestPlayer()
    {
        Add<PlayerManager>();
        var first = new GameObject("P1").transform;
        var second = new GameObject("P2").transform;
        // Each call replaces the stored transform, so the latest one is kept.
        PlayerManager.SetPlayerTransform(first);
        Assert.Same(first, PlayerManager.PlayerTrans);
        PlayerManager.SetPlayerTransform(second);
        Assert.Same(second, PlayerManager.PlayerTrans);
    }
}

public class PauseMenuTests : SceneTest
{
    readonly PauseMenu menu;

    public PauseMenuTests()
    {
        menu = Add<PauseMenu>();
        // The menu UI starts inactive, so Pause's activation of it can be observed.
        menu.pauseMenuUI = new GameObject("Pause UI");
        menu.pauseMenuUI.SetActive(false);
    }

    [Fact]
    public void PauseStopsScaledTimeAndResumeRestoresIt()
    {
        menu.Pause();
        Assert.True(menu.pauseMenuUI.activeSelf);
        // The effect on time shows on the next frame: deltaTime is 0 while paused.
        Host.RunFrames(1, Frame);
        Assert.Equal(0, Time.deltaTime);

        menu.Resume();
        Assert.False(menu.pauseMenuUI.activeSelf);
        // After Resume, a frame advances by the full 0.125 s step again.
        Host.RunFrames(1, Frame);
        Assert.Equal(Frame, Time.deltaTime);
    }

    [Fact]
    public void LoadMainMenuRestoresTimeAndLoadsMenuTest()
    {
        menu.Pause();
        // Called while paused. Time scale is back to 1 at once, and the "MenuTest" scene is active
        // one frame later.
        menu.LoadMainMenu();
        Assert.Equal(1, Time.timeScale);
        Host.RunFrames(1, Frame);
        Assert.Equal("MenuTest", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitGameLogsAndStopsTheHost()
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // Console output is captured so the quit message can be read.
        Console.SetOut(log);
        try
        {
            menu.QuitGame();
        }
        finally
        {
            // Restored in finally, so a throw from QuitGame cannot leave later tests writing into
            // the StringWriter.
            Console.SetOut(console);
        }
        Assert.Equal("Quitting game...", log.ToString().Trim());
        // After quitting, RunFrames returns 0 although three frames were requested.
        Assert.Equal(0, Host.RunFrames(3, Frame));
    }
}

/// <summary>
/// A plain object with no scene, so this class does not derive from SceneTest.
/// </summary>
public class SerializableDictionaryTests
{
    [Fact]
    public void ValuesByKeySurviveASaveAndLoad()
    {
        var dictionary = new SerializableDictionary<string, int>();
        dictionary["a"] = 1;
        // A value written through ToDictionary is read back through the indexer, so both reach the
        // same storage.
        dictionary.ToDictionary()["b"] = 2;
        Assert.Equal(2, dictionary["b"]);
        // A missing key throws, as Dictionary does.
        Assert.Throws<KeyNotFoundException>(() => dictionary["c"]);

        // OnBeforeSerialize saves the pairs to the serialized list. Clearing the live dictionary
        // before OnAfterDeserialize shows that the pairs are rebuilt from that list alone.
        dictionary.OnBeforeSerialize();
        dictionary.ToDictionary().Clear();
        dictionary.OnAfterDeserialize();

        Assert.Equal(new Dictionary<string, int> { ["a"] = 1, ["b"] = 2 }, dictionary.ToDictionary());
    }

    [Fact]
    public void LoadTakesTheLastDuplicateAndEmptiesWithoutAList()
    {
        var dictionary = new SerializableDictionary<string, int>();
        // The private serialized list is filled by reflection, as loading from data would fill it.
        var entries = typeof(SerializableDictionary<string, int>).GetField("dictionaryEntry", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        entries.SetValue(dictionary, new List<SerializableDictionaryEntry<string, int>>
        {
            new SerializableDictionaryEntry<string, int> { Key = "a", Value = 1 },
            new SerializableDictionaryEntry<string, int> { Key = "a", Value = 2 },
        });
        // Two entries share key "a"; loading does not throw, and the later value, 2, wins.
        dictionary.OnAfterDeserialize();
        Assert.Equal(2, dictionary["a"]);

        // A null list loads as an empty dictionary.
        entries.SetValue(dictionary, null);
        dictionary.OnAfterDeserialize();
        Assert.Empty(dictionary.ToDictionary());
    }
}

public class SwitchableTests : SceneTest
{
    /// <summary>
    /// Sets the private serialized fields through SceneTest.Set, which also searches base types.
    /// The active flag is set before the first frame, so start-up already sees it.
    /// </summary>
    static T Make<T>(bool active) where T : SwitchableObject
    {
        var switchable = Add<T>();
        Set(switchable, "_activate", active);
        Set(switchable, "_spriteRenderer", switchable.gameObject.AddComponent<SpriteRenderer>());
        Set(switchable, "_boxCollider", switchable.gameObject.AddComponent<BoxCollider2D>());
        return switchable;
    }

    static SpriteRenderer Sprite(SwitchableObject s) => (SpriteRenderer)Get(s, "_spriteRenderer");
    static BoxCollider2D Collider(SwitchableObject s) => (BoxCollider2D)Get(s, "_boxCollider");

    [Fact]
    public void BlockIsFaintAndSolidWhenActive()
    {
        var block = Make<SwitchableBlock>(true);
        Host.RunFrames(1, Frame);
        // After start-up an active block is faint (alpha 0.15) and solid; Switch raises the alpha
        // to 0.35 and turns the collider off.
        Assert.Equal(0.15f, Sprite(block).color.a, 5);
        Assert.True(Collider(block).enabled);

        block.Switch();
        Assert.Equal(0.35f, Sprite(block).color.a, 5);
        Assert.False(Collider(block).enabled);
    }

    [Theory]
    [InlineData(typeof(SwitchableBridge))]
    [InlineData(typeof(SwitchableFan))]
    public void BridgeAndFanShowAndCollideOnlyWhenActive(Type type)
    {
        // Make is private, static and generic, so reflection closes it over each InlineData type.
        // Each piece starts inactive.
        var piece = (SwitchableObject)typeof(SwitchableTests).GetMethod(nameof(Make), System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
            .MakeGenericMethod(type).Invoke(null, new object[] { false });
        Host.RunFrames(1, Frame);
        // While inactive, neither the renderer nor the collider is enabled; one Switch enables
        // both.
        Assert.False(Sprite(piece).enabled || Collider(piece).enabled);

        piece.Switch();
        Assert.True(Sprite(piece).enabled && Collider(piece).enabled);
    }

    [Fact]
    public void StationOnlyRecordsItsState()
    {
        var station = Make<SwitchableRPStation>(false);
        Host.RunFrames(1, Frame);
        // Switch flips the stored state to true, while the renderer and collider stay enabled as
        // they were added.
        station.Switch();
        Assert.True((bool)Get(station, "_activate"));
        Assert.True(Sprite(station).enabled && Collider(station).enabled);
    }

    [Fact]
    public void SpikeTurnsOnAndOffAfterItsTimeInRealTime()
    {
        Sprite on = new Sprite(), off = new Sprite();
        var spike = Make<SwitchableSpike>(false);
        Set(spike, "_onSprite", on);
        Set(spike, "_offSprite", off);
        // Three frames, 0.375 s.
        Set(spike, "_activateTime", 3 * Frame);
        Host.RunFrames(1, Frame);
        Assert.Same(off, Sprite(spike).sprite);
        Assert.False(Collider(spike).enabled);

        // At time scale 0 the timer still advances below, so it counts unscaled time.
        Time.timeScale = 0;
        // Turning on swaps to the on sprite at once and enables the collider as a trigger.
        spike.Turn(true);
        Assert.Same(on, Sprite(spike).sprite);
        Assert.True(Collider(spike).enabled && Collider(spike).isTrigger);
        // After two of the three frames the spike is still on; the third frame ends it.
        Host.RunFrames(2, Frame);
        Assert.True(Collider(spike).enabled);
        Host.RunFrames(1, Frame);
        Assert.Same(off, Sprite(spike).sprite);
        Assert.False(Collider(spike).enabled);
    }

    [Fact]
    public void SpikeTimerEndsWithTheActivationThatStartedIt()
    {
        var spike = Make<SwitchableSpike>(false);
        Set(spike, "_activateTime", 3 * Frame);
        Host.RunFrames(1, Frame);
        // Turned off one frame into a three-frame activation; the rest of that timer's span must
        // not bring it back on.
        spike.Turn(true);
        Host.RunFrames(1, Frame);
        spike.Turn(false);
        Host.RunFrames(3, Frame);
        Assert.False(Collider(spike).enabled);

        // Activations come at frame 0 and frame 2. At frame 3 the spike is still on, so the first
        // timer was dropped; it goes off at frame 5, three frames after the second activation, and
        // stays off.
        spike.Turn(true);
        Host.RunFrames(2, Frame);
        spike.Turn(true);
        Host.RunFrames(1, Frame);
        Assert.True(Collider(spike).enabled);
        Host.RunFrames(2, Frame);
        Assert.False(Collider(spike).enabled);
        Host.RunFrames(4, Frame);
        Assert.False(Collider(spike).enabled);
    }

    [Fact]
    public void SpikeThatStartsActiveStartsOffWithItsTimerRunning()
    {
        // A spike that starts active is off after start-up, yet its flag stays true until its
        // two-frame time runs out.
        var spike = Make<SwitchableSpike>(true);
        Set(spike, "_activateTime", 2 * Frame);
        Host.RunFrames(1, Frame);
        Assert.False(Collider(spike).enabled);
        Assert.True((bool)Get(spike, "_activate"));
        Host.RunFrames(2, Frame);
        Assert.False((bool)Get(spike, "_activate"));
    }
}
