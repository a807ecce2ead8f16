/*
 * Three interaction states valued 0 to 2, with Active as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public enum InteractionState {
    Active,
    Clicked,
    Hovered,
}
