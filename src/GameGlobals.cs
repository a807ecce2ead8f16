/*
 * Holds a single static Main reference that any script can read; it is null until assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public static class GameGlobals {
    public static Main Game;
}
