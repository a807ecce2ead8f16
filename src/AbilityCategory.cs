/*
 * Declares four ability category values, numbered 0 to 3 in listed order.
 */
using UnityEngine;
using UnityEngine.UI;

public enum AbilityCategory {
    Movement,
    AbilityElemental,
    AbilityAttribute,
    Status
}
