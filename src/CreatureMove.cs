/*
 * Holds the state of one creature's move. BeginMove resets it to the creature's tile with an empty
 * path, SetMovePath stores the chosen path and distance, and ClearPathIndicators destroys the
 * collected marker objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CreatureMove {
    #region Public Variables

    public int id;

    public TileCoord tileStartMove;

    public static Dictionary<Tile, List<Tile>> tilesSelectablePaths;
    public static Dictionary<Tile, int> tilesSelectablePathsLengths;

    public List<TileCoord> movePath;
    public int moveDistance;
    public Creature ActingCreature;
    public List<GameObject> pathIndicators;

    #endregion
    #region Public Methods

    public void BeginMove (Creature creature) {
        ActingCreature = creature;
        tileStartMove = creature.tileCoord;
        movePath = new List<TileCoord>();
        moveDistance = 0;
        pathIndicators = new List<GameObject>();
    }

    public void SetMovePath (List<TileCoord> path, int distance) {
        // The path's first entry becomes the start tile, so an empty path throws here.
        tileStartMove = path[0];
        movePath = path;
        moveDistance = distance;
        pathIndicators = new List<GameObject> ();
    }

    public void ClearPathIndicators () {
        GameObject indicator;
        // Walking backwards means each RemoveAt takes the last element, so no unvisited index
        // shifts.
        for (int i = pathIndicators.Count - 1; i > -1; i--) {
            indicator = pathIndicators[i];
            pathIndicators.RemoveAt(i);
            UnityEngine.Object.Destroy(indicator);
        }
    }

    #endregion
}
