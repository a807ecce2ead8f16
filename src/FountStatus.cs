using UnityEngine;

/// <summary>
/// Per-tile fount state; type gives owner and element, num the energy it yields per collection.
/// </summary>
public class FountStatus
{
	public int id;
	public int gameID;
	public TileCoord tile;
	public int endTick;
	public FountState type;
	public bool atEndTick;
	public bool atEveryTick;
	public System.Collections.Generic.List<GameObject> particles;
	public int num;
	public FountStatus(TileCoord _tile, int _endTick, FountState _type, bool _atEndTick, bool _atEveryTick, System.Collections.Generic.List<GameObject> _particles, int _num)
	{
		tile = _tile;
		endTick = _endTick;
		type = _type;
		atEndTick = _atEndTick;
		atEveryTick = _atEveryTick;
		particles = _particles;
		num = _num;
	}

	/// <summary>
	/// A burnt-out fire sets the creature on its tile alight and spreads to the tiles around.
	/// </summary>
	public void execute(AbilityCategory category)
	{
		StatusEffects.IgniteBurningCreature(this);
		StatusEffects.SpreadTileBurning(this);
	}

	public void undo()
	{
		StatusEffects.RemoveTileStatus(this);
	}
}
