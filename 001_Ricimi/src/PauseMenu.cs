/*
 * Holds the pause menu UI object and the button selected first, with public pause, resume, main
 * menu and quit actions for UI events.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenuUI;
    public GameObject firstButton;

    public void Pause() { }
    public void Resume() { }
    public void LoadMainMenu() { }
    public void QuitGame() { }
}
