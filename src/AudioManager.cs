/*
 * Declares identifiers for sound effects and music tracks, and a singleton with static methods
 * that take them, plus an optional pitch for effects.
 */
using UnityEngine;

public enum eSFXLIST { UNKNOW, SWITCH , BUBBLEPOP, BUBBLEGENERATE, SUCCES, BUBBLEBUTTON  }
public enum eMUSICLIST { UNKNOW, MAINMENU }

public class AudioManager : Singleton<AudioManager>
{
    public static void PlayMusic(eMUSICLIST music)
    {
    }

    public static void PlaySound(eSFXLIST sound, float pitch = 1f)
    {
    }
}
