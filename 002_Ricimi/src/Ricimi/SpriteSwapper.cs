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

        public void SwapSprite()
        {
            // Reads soundsEnabled. An unset key reads as 0 and shows the disabled sprite.
            if (PlayerPrefs.GetInt("soundsEnabled") == 1)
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
