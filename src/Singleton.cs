/*
 * Base for components that publish one static instance. Awake stores the instance and subscribes
 * OnSceneUnloaded to scene unloads, and OnDestroy removes that subscription.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T _instance;

    [SerializeField]
    protected bool _onlyOneScene;

    #region Properties

    public static T Instance
    {
        get
        {
            return _instance;
        }

        set
        {
            if (_instance == null)
            {
                _instance = value;
            }
        }
    }

    #endregion

    /// <summary>
    /// Always overwrites _instance, so a later copy replaces an earlier one. The Instance setter,
    /// by contrast, only fills an empty slot.
    /// </summary>
    protected virtual void Awake()
    {
        _instance = this as T;

        SceneManager.sceneUnloaded += OnSceneUnloaded;
    }

    protected virtual void Start()
    {

    }

    protected virtual void OnSceneUnloaded(Scene currentScene)
    {

    }

    protected virtual void OnDestroy()
    {
        SceneManager.sceneUnloaded -= OnSceneUnloaded;
    }

    /// <summary>
    /// Destroys the instance's object and clears the static reference.
    /// </summary>
    protected virtual void ErrasetSingleton()
    {
        Destroy(_instance.gameObject);
        _instance = null;
    }
}
