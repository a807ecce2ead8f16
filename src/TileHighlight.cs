/*
 * Four tile highlight modes, valued 0 to 3 in declared order.
 */
using UnityEngine;

public enum TileHighlight {
    TilesTargetable,
    TilesReachable,
    TilesTargeted,
    TilesVisibleSubset,
}
