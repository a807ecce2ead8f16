/*
 * Holds the timing, movement vector and destination of one movement animation, plus the creatures
 * travelling along.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoveAnimation {
	public float totalTime;
	public float remainingTime;
	public Vector3 vec;
	public int dir;
	public Tile destinationTile;
	public List<Creature> creaturesTravelingWith;

	public
	MoveAnimation(float time, Vector3 vector, Tile destination = null, bool flag = true) {
		// During an instant turn the duration is divided by 999, so 2 seconds becomes about 0.002.
		if (Turn.isInstantTurn) {
			time /= 999f;
		}
		this.totalTime = time;
		this.remainingTime = time;
		this.vec = vector;
		// Built from a raw vector, so dir holds int.MinValue rather than an index into dirVectors.
		this.dir = int.MinValue;
		this.destinationTile = destination;
		this.creaturesTravelingWith = new List<Creature>();
	}

	public
	MoveAnimation(float time, int direction, Tile destination, bool flag = true) {
		if (Turn.isInstantTurn) {
			time /= 999f;
		}
		this.totalTime = time;
		this.remainingTime = time;
		// direction must be a valid index into GameGlobals.Game.dirVectors.
		this.vec = GameGlobals.Game.dirVectors[direction];
		this.dir = direction;
		this.destinationTile = destination;
		this.creaturesTravelingWith = new List<Creature>();
	}
}
