/*
 * Three sound effect keys: Alert is 0, MenuClick 1 and MenuHover 2.
 */
using UnityEngine;

public enum SoundEffect {
    Alert,
    MenuClick,
    MenuHover,
}
