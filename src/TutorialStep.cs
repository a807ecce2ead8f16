/*
 * Thirty-five tutorial steps valued 0 to 34, with Intro first and End last.
 */
using UnityEngine;
using UnityEngine.UI;

public enum TutorialStep {
    Intro,
    Tiles1,
    Tiles2,
    Tiles3,
    Tiles4,
    Tiles5,
    TurnsAndPhases1,
    TurnsAndPhases2,
    Chi1,
    Chi2,
    Chi3,
    Turn1,
    Turn2,
    Turn3,
    Turn4,
    Creatures1,
    Creatures2,
    EndTurn1,
    /// <summary>
    /// Values follow listing order, not the digits in names: EndTurn15 is 18, between EndTurn1 at
    /// 17 and Creatures3 at 19.
    /// </summary>
    EndTurn15,
    Creatures3,
    Creatures4,
    EndTurn2,
    Turn5,
    Turn6,
    Creatures5,
    Creatures6,
    Creatures7,
    Creatures8,
    Creatures9,
    Terrain1,
    Terrain2,
    Freedom1,
    Freedom2,
    AttackPhys1,
    End,
}
