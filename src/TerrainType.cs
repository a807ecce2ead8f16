/*
 * Twelve terrain kinds valued 0 to 11, with Sea as the default.
 */
using UnityEngine;

public enum TerrainType {
    Sea,
    Beach,
    Plain,
    Prairie,
    Mountain,
    Marsh,
    Drylands,
    Forest,
    Swamp,
    Snowfield,
    Glacier,
    Taiga,
}
