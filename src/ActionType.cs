/*
 * Lists four action kinds, implicitly numbered 0 through 3 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ActionType {
    Elemental_Ability,
    Attribute_Ability,
    Movement,
    End_Turn,
}
