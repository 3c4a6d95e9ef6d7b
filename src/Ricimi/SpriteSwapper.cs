using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    public class SpriteSwapper : MonoBehaviour
    {
        public Sprite enabledSprite;
        public Sprite disabledSprite;

        public void Awake()
        {
            
        }

        public void SwapSprite(string key = "soundsEnabled")
        {
            // Reads the setting that its button toggles: soundsEnabled unless the button names
            // another. An unset key reads as 0 and shows the disabled sprite.
            if (PlayerPrefs.GetInt(key) == 1)
            {
                GetComponent<Image>().sprite = enabledSprite;
            }
            else
            {
                GetComponent<Image>().sprite = disabledSprite;
            }
        }
    }
}
