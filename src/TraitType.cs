/*
 * Thirty-six trait values; Earth through Astral, 0 to 9, share numbers with ElementType.
 */
using UnityEngine;

public enum TraitType {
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
    /// <summary>
    /// Past this point the numbers diverge from ElementType: None 10, Summon 11, Animancer 12.
    /// </summary>
    None,
    Summon,
    Animancer,
    Antenna,
    Breath,
    Carnivore,
    Claw,
    Eagle_Eye,
    Elemental,
    Heavy,
    Hooved,
    Levitate,
    Musician,
    Pincer,
    Poisonous,
    Roar,
    Scent_Track,
    Serpentine,
    Shell,
    Sharp_Body,
    Slimy,
    Smash_Weapon,
    Stab_Weapon,
    Summoner,
    Tentacle,
    Winged,
}
