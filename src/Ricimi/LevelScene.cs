/*
 * Holds references to the previous and next level buttons, a level group and a level label, and
 * has parameterless public methods that UI events can call.
 */
namespace Ricimi
{
    public class LevelScene : UnityEngine.MonoBehaviour
    {
        public UnityEngine.GameObject prevLevelButton;
        public UnityEngine.GameObject nextLevelButton;
        public UnityEngine.GameObject levelGroup;
        public UnityEngine.UI.Text levelText;
        public void ShowPreviousLevels() { }
        public void ShowNextLevels() { }
        public void EnablePrevLevelButton() { }
        public void DisablePrevLevelButton() { }
        public void EnableNextLevelButton() { }
        public void DisableNextLevelButton() { }
    }
}
