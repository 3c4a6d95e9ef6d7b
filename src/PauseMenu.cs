/*
 * Menu callbacks that show or hide the pause panel while freezing or restoring time, load the main
 * menu scene and quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenuUI;
    public GameObject firstButton;

    public void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
    }

    public void LoadMainMenu()
    {
        // Time scale is reset before loading so the menu scene does not start frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene("MenuTest");
    }

    public void QuitGame()
    {
        Debug.Log("Quitting game...");
        Application.Quit();
    }

    
}
