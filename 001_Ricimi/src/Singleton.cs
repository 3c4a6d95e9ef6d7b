/*
 * Generic MonoBehaviour base for the managers, storing a static instance, an inspector flag for
 * single-scene use, and virtual Awake, Start and scene-unload hooks that subclasses override.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// Static fields in a generic class are separate for each closed type, so each manager type
    /// keeps its own instance.
    /// </summary>
    protected static T _instance;
    [SerializeField] protected bool _onlyOneScene;

    public static T Instance { get => _instance; set { } }

    protected virtual void Awake() { }
    protected virtual void Start() { }
    protected virtual void OnSceneUnloaded(Scene currentScene) { }
    protected virtual void ErrasetSingleton() { }
}
