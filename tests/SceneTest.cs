using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is global, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a freshly loaded, empty scene at normal time scale.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 0.125f;

    protected SceneTest()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("Test");
        Host.RunFrames(1, Frame);
    }

    // The Inspector writes serialized fields whatever their access.
    protected static void Set(object target, string field, object value) => Field(target, field).SetValue(target, value);
    protected static object Get(object target, string field) => Field(target, field).GetValue(target);

    static FieldInfo Field(object target, string name)
    {
        for (Type type = target.GetType(); ; type = type.BaseType)
            if (type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is FieldInfo field)
                return field;
    }

    // Runs frames one at a time, noting the image's alpha (first before them) and the active scene.
    protected static (List<float>, List<string>) Watch(Image image, int frames)
    {
        var alphas = new List<float> { image.color.a };
        var scenes = new List<string>();
        for (int i = 0; i < frames; i++)
        {
            Host.RunFrames(1, Frame);
            alphas.Add(image.color.a);
            scenes.Add(SceneManager.GetActiveScene().name);
        }
        return (alphas, scenes);
    }

    protected static T Add<T>(string name = "Object") where T : Component => new GameObject(name).AddComponent<T>();
}
