/*
 * Singleton exposing static music and sound calls keyed by enum values, with sound pitch
 * defaulting to 1.
 */
using UnityEngine;

public class AudioManager : Singleton<AudioManager>
{
    public static void PlayMusic(eMUSICLIST music) { }
    public static void PlaySound(eSFXLIST sound, float pitch = 1f) { }
}
