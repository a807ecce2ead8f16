/*
 * Two loudness modes: Normal is 0 and the default, and Loud is 1.
 */
using UnityEngine;

public enum LoudnessMode {
    Normal,
    Loud,
}
