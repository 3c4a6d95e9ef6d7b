/*
 * Level selection component referencing previous and next page buttons, a level group and a level
 * label, with calls to page through levels and toggle each page button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    public class LevelScene : MonoBehaviour
    {
        public GameObject prevLevelButton;
        public GameObject nextLevelButton;
        public GameObject levelGroup;
        /// <summary>
        /// Uses the legacy UnityEngine.UI Text component.
        /// </summary>
        public Text levelText;

        public void ShowPreviousLevels()
        {
        }

        public void ShowNextLevels()
        {
        }

        public void EnablePrevLevelButton() {
        }

        public void DisablePrevLevelButton() {
        }

        public void EnableNextLevelButton() {
        }

        public void DisableNextLevelButton() {
        }
    }
}
