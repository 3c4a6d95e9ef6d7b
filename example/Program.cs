// The host's part: builds one scene in code the way a scene file would hold it, runs its frames,
// sends a pointer click and prints what the game's scripts changed.
using System;
using System.Reflection;
using Ricimi;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Assembles a camera, a canvas, a bubble manager with four colours, a bubble, a bridge and a
/// button whose click calls the bridge's Switch, then drives them through the host. Three frames
/// run Start, the button's pointer handlers are called directly as the event system would call
/// them, and five more frames pass. Last, the bubble is registered in the goal colour and checked
/// in the error colour.
/// </summary>
static class Program
{
    // The Inspector writes serialized fields whatever their access.
    static void Set(object target, string field, object value)
    {
        // DeclaredOnly returns only a type's own fields, so the loop climbs through each base type
        // to reach private inherited fields. A name that no type declares is skipped silently.
        for (Type type = target.GetType(); type != null; type = type.BaseType)
            type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.SetValue(target, value);
    }

    static void Main()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();

        var managers = new GameObject("Managers");
        // Awake already ran inside AddComponent, before these fields are set. Any Start runs in
        // the first frame, once every field below is in place.
        var bubbleManager = managers.AddComponent<BubbleManager>();
        bubbleManager._initialColor = Color.white;
        bubbleManager._goalColor = new Color(0, 1, 0);
        bubbleManager._successColor = new Color(0, 0, 1);
        bubbleManager._errorColor = new Color(1, 0, 0);

        var bubble = new GameObject("Bubble").AddComponent<Bubble>();
        bubble._spriteRenderer = bubble.gameObject.AddComponent<SpriteRenderer>();
        bubble._animator = bubble.gameObject.AddComponent<Animator>();
        bubble._pathMovement = bubble.gameObject.AddComponent<PathMovement>();

        var bridge = new GameObject("Bridge").AddComponent<SwitchableBridge>();
        var bridgeSprite = bridge.gameObject.AddComponent<SpriteRenderer>();
        Set(bridge, "_spriteRenderer", bridgeSprite);
        Set(bridge, "_boxCollider", bridge.gameObject.AddComponent<BoxCollider2D>());

        var buttonObject = new GameObject("Switch Button");
        buttonObject.transform.SetParent(canvas.transform);
        // Image requires a RectTransform, so this swaps the object's Transform for one that keeps
        // the canvas parent set just above.
        var image = buttonObject.AddComponent<Image>();
        var button = buttonObject.AddComponent<TintedButton>();
        button.onClick.AddListener(bridge.Switch);

        // Returns fewer than 3 if a script calls Application.Quit.
        int frames = Host.RunFrames(3, 1 / 60f);
        Console.WriteLine($"{frames} frames run: bridge shown {bridgeSprite.enabled}");

        var pointer = new PointerEventData();
        ((IPointerDownHandler)button).OnPointerDown(pointer);
        Console.WriteLine($"pointer down: button tint {image.color.r:0.##}");
        ((IPointerUpHandler)button).OnPointerUp(pointer);
        Console.WriteLine($"pointer up: button tint {image.color.r:0.##}, bridge shown {bridgeSprite.enabled}");
        Host.RunFrames(5, 1 / 60f);

        BubbleManager.OnSuccess += () => Console.WriteLine("bubble reached the goal");
        bubble._pathMovement._running = true;
        bubble._spriteRenderer.color = BubbleManager.GoalColor;
        BubbleManager.SetBubble(bubble);
        bubble._spriteRenderer.color = BubbleManager.ErrorColor;
        BubbleManager.CheckBubbleGoal();
        Console.WriteLine($"bubble in the error colour reset: running {bubble._pathMovement._running}");
    }
}
