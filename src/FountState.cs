/*
 * Fount states valued 0 to 13; each Right_ value is its Left_ twin plus 4, for example
 * Left_Fire_Fount is 3 and Right_Fire_Fount is 7.
 */
using UnityEngine;

public enum FountState {
    Unclaimed_Fount,
    Left_Earth_Fount,
    Left_Sky_Fount,
    Left_Fire_Fount,
    Left_Water_Fount,
    Right_Earth_Fount,
    Right_Sky_Fount,
    Right_Fire_Fount,
    Right_Water_Fount,
    Bake_End,
    Burning,
    Gale,
    Sandstorm,
    Pitfall,
}
