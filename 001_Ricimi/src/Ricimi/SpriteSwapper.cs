/*
 * Holds enabled and disabled sprites, with a public Awake callback and a SwapSprite call.
 */
using UnityEngine;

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
        }
    }
}
