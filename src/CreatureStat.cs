/*
 * Eight creature stat keys valued 1 to 8 because Name starts at 1; the default value 0 matches no
 * member.
 */
using UnityEngine;

public enum CreatureStat {
	Name = 1,
	Health,
	Strength,
	Armor,
	Movement,
	Delay,
	Alarm,
	Terrain,
}
