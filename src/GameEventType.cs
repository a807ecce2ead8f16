/*
 * Seven game event kinds valued 0 to 6; Hit, not Null, is the default.
 */
using UnityEngine;

public enum GameEventType {
    Hit,
    Null,
    Buff,
    Debuff,
    YourTurn,
    ClockTick,
    InfuseFount,
}
