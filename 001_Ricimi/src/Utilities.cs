/*
 * Enums naming the music tracks and sound effects passed to AudioManager.
 */
using UnityEngine;

public enum eMUSICLIST { UNKNOW, MAINMENU }
public enum eSFXLIST { UNKNOW, SWITCH, BUBBLEPOP, BUBBLEGENERATE, SUCCES, BUBBLEBUTTON }
