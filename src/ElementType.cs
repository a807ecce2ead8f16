/*
 * Fourteen element values, 0 to 13; Earth through Astral share numbers with TraitType.
 */
using UnityEngine;

public enum ElementType {
    Earth,
    Sky,
    Fire,
    Water,
    Forest,
    Decay,
    Machine,
    Frost,
    Desert,
    Astral,
    Null,
    Animancer,
    Summon,
    Steam,
}
