/*
 * Creates, runs and removes statuses on tiles (FountStatus) and on creatures (CreatureStatus).
 * AddTileStatus and AddCreatureStatus read a type's flags and stacking rule from GameData tables
 * and compare the new status with one of the same type already present. They then replace it,
 * merge its delay or num into the new one, or refuse. An accepted status is registered twice: in
 * the game-wide list and in the tile's or creature's own list. RemoveTileStatus and
 * EndCreatureStatus undo both registrations and destroy the particles. The tick handlers act only
 * on the types their switches name and ignore all others.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StatusEffects
{
	/// <summary>
	/// A burning tile becomes Drylands, and Burning with a 20-tick delay is offered to each
	/// bordering tile. AddTileStatus accepts Burning only on Prairie or Forest, so neighbours of
	/// other terrain are skipped. A tile already turned to Drylands cannot catch fire again from
	/// its neighbours.
	/// </summary>
	public static void SpreadTileBurning(FountStatus ts)
	{
		if (ts.type == FountState.Burning)
		{
			GameGlobals.Game.currentGame.GetTile(ts.tile).ChangeTileTerrain(TerrainType.Drylands, true, true);
			foreach (TileCoord tileCoord in GameGlobals.Game.currentGame.GetTile(ts.tile).borderTiles.Keys)
			{
				StatusEffects.AddTileStatus(tileCoord, FountState.Burning, 20, int.MinValue, 0);
			}
		}
	}

	/// <summary>
	/// Sets a creature standing on a burning tile alight for 15 ticks, with no pop text. An empty
	/// tile does nothing.
	/// </summary>
	public static void IgniteBurningCreature(FountStatus ts)
	{
		if (ts.type == FountState.Burning)
		{
			Creature creature = GameGlobals.Game.currentGame.GetTile(ts.tile).creature;
			if (creature != null)
			{
				StatusEffects.AddCreatureStatus(creature, StatusEffect.Burning, 15, int.MinValue, false);
			}
		}
	}

	/// <summary>
	/// Turns an incubating creature into a Hatchling for the same player and gives it Flame_Attack.
	/// Any other type is ignored. The result is always 0.
	/// </summary>
	public static float HatchIncubatingEgg(CreatureStatus s)
	{
		if (s.type == StatusEffect.Incubating)
		{
			s.creature.Init(CreatureSpecies.Hatchling, s.creature.player, false);
			StatusEffects.AddCreatureStatus(s.creature, StatusEffect.Flame_Attack, int.MinValue, int.MinValue, true);
		}
		return 0f;
	}

	/// <summary>
	/// Asleep spends one point of num per call, pushes the creature's next turn one tick later, and
	/// ends once num reaches 0 or below. For example, num 3 delays the turn by three ticks and ends
	/// on the third call. Bleeding and Poisoned deal num damage, Burning deals a flat 2, and
	/// Soothed heals 1.
	/// </summary>
	public static void ApplyCreatureStatusTick(CreatureStatus s)
	{
		switch (s.type)
		{
		case StatusEffect.Asleep:
			s.num--;
			s.creature.nextTurnTick++;
			if (s.num <= 0)
			{
				StatusEffects.EndCreatureStatus(s);
			}
			break;
		case StatusEffect.Burning:
			s.creature.TakeDamage(2, ElementType.Fire, true, false);
			break;
		case StatusEffect.Bleeding:
			s.creature.TakeDamage(s.num, ElementType.Null, true, false);
			break;
		case StatusEffect.Poisoned:
			s.creature.TakeDamage(s.num, ElementType.Decay, true, false);
			break;
		case StatusEffect.Soothed:
			s.creature.HealDamage(1);
			break;
		}
	}

	/// <summary>
	/// Confused and Frost count num down and end at 0 or below. With num 2, the status ends on the
	/// second call. The result is always 0.
	/// </summary>
	public static float TickStatusCountdown(CreatureStatus s)
	{
		switch (s.type)
		{
		case StatusEffect.Confused:
			s.num--;
			if (s.num <= 0)
			{
				StatusEffects.EndCreatureStatus(s);
			}
			break;
		case StatusEffect.Frost:
			s.num--;
			if (s.num <= 0)
			{
				StatusEffects.EndCreatureStatus(s);
			}
			break;
		}
		return 0f;
	}

	/// <summary>
	/// Only the first status of the type is removed. Exists and Find each scan the list once.
	/// </summary>
	public static void RemoveTileStatusOfType(Tile currentTile, FountState type)
	{
		if (currentTile.tileStatusList.Exists((FountStatus x) => x.type == type))
		{
			StatusEffects.RemoveTileStatus(currentTile.tileStatusList.Find((FountStatus x) => x.type == type));
		}
	}

	/// <summary>
	/// A null status is ignored. Otherwise the status is taken out of both the global list and its
	/// tile's list, and its particles are destroyed.
	/// </summary>
	public static void RemoveTileStatus(FountStatus ts)
	{
		if (ts != null)
		{
			GameGlobals.Game.tileStatusFullList.Remove(ts);
			GameGlobals.Game.currentGame.GetTile(ts.tile).tileStatusList.Remove(ts);
			if (ts.particles != null)
			{
				foreach (GameObject obj in ts.particles)
				{
					UnityEngine.Object.Destroy(obj);
				}
			}
		}
	}

	/// <summary>
	/// A null creature, or one without the status, is a no-op. Only the one status FindStatus
	/// returns is ended.
	/// </summary>
	public static void RemoveCreatureStatusOfType(Creature creature, StatusEffect type)
	{
		if (creature != null && creature.HasStatus(type))
		{
			StatusEffects.EndCreatureStatus(creature.FindStatus(type));
		}
	}

	/// <summary>
	/// Returns false only for null. Icons are redrawn after the removal, so they show just the
	/// statuses that remain.
	/// </summary>
	public static bool EndCreatureStatus(CreatureStatus s)
	{
		if (s != null)
		{
			GameGlobals.Game.creatureStatusFullList.Remove(s);
			s.creature.creatureStatusList.Remove(s);
			if (s.particles != null)
			{
				foreach (GameObject obj in s.particles)
				{
					UnityEngine.Object.Destroy(obj);
				}
			}
			UnityEngine.Object.Destroy(s.icon);
			s.creature.DrawStatusIcons();
			return true;
		}
		return false;
	}

	public static FountStatus AddTileStatus(TileCoord targetTile, FountState type, int delay = int.MinValue, int num = int.MinValue, int newTypeForBorderSpread = 0)
	{
		bool atEndTick = GameData.dictTileStatusAtEndTick[type];
		bool atEveryTick = GameData.dictTileStatusAtEveryTick[type];
		StackingRule tsreplaceType = GameData.dictTileStatusReplaceType[type];
		GameEventType tileStatusSFXType = GameData.dictTileStatusSFXType[type];
		bool addStatus = true;
		List<GameObject> list = new List<GameObject>();
		bool replaceExisting = false;
		// Particles are created per type before the stacking decision is made. If the status is
		// refused, they are destroyed at the end.
		switch (type)
		{
		// Only Prairie and Forest can burn. On other terrain, addStatus is cleared and nothing is
		// added.
		case FountState.Burning:
			// Only Prairie and Forest can burn. On other terrain, addStatus is cleared and nothing
			// is added.
			if (GameGlobals.Game.currentGame.GetTile(targetTile).terrainType == TerrainType.Prairie || GameGlobals.Game.currentGame.GetTile(targetTile).terrainType == TerrainType.Forest)
			{
				list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_burning"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos, Quaternion.identity));
			}
			else
			{
				addStatus = false;
			}
			break;
		case FountState.Left_Earth_Fount:
			// Each fount case first removes the status GetFountStatus returns, so the new fount
			// takes its place. Its particle is raised by three vecGUIPos, tinted for the element,
			// and emits num times 20, so num 3 gives a rate of 60.
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountleft"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 0f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Left_Fire_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountleft"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Left_Sky_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountleft"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(0f, 0.7f, 1f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Left_Water_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountleft"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(0f, 0f, 1f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Gale:
			// The gale prefab name ends with the tile's galeDir, so each direction loads its own
			// effect.
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_gale" + GameGlobals.Game.currentGame.GetTile(targetTile).galeDir), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos, Quaternion.identity));
			break;
		case FountState.Pitfall:
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/nat_fab_pitfall"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos, Quaternion.identity));
			break;
		case FountState.Right_Earth_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountright"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 0f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Right_Fire_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountright"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Right_Sky_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountright"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(0f, 0.7f, 1f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Right_Water_Fount:
			StatusEffects.RemoveTileStatus(GameGlobals.Game.currentGame.GetTile(targetTile).GetFountStatus());
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fountright"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 3f, Quaternion.identity));
			list[0].GetComponent<ParticleSystem>().startColor = new Color(0f, 0f, 1f);
			list[0].GetComponent<ParticleSystem>().emissionRate = num * 20;
			break;
		case FountState.Sandstorm:
			list.Add((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_sandstorm"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos, Quaternion.identity));
			break;
		case FountState.Unclaimed_Fount:
		{
			// The unclaimed fount effect sits five vecGUIPos above and is parented to the tile,
			// unlike the other effects.
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_fount"), GameGlobals.Game.currentGame.GetTile(targetTile).vecCreaturePos - GameGlobals.Game.vecGUIPos * 5f, Quaternion.identity);
			gameObject.transform.parent = GameGlobals.Game.currentGame.GetTile(targetTile).transform;
			list.Add(gameObject);
			break;
		}
		}
		FountStatus tileStatus = GameGlobals.Game.currentGame.GetTile(targetTile).tileStatusList.Find(delegate(FountStatus x)
		{
			return x.type == type;
		});
		switch (tsreplaceType)
		{
		// The old status's remaining ticks are added to the new delay. For example, an old endTick
		// of 50 at clock 40 with a new delay of 20 gives a delay of 30.
		case StackingRule.AddToCurrentDelay:
			if (tileStatus != null)
			{
				delay += tileStatus.endTick - GameGlobals.Game.gui.clock;
				replaceExisting = true;
			}
			break;
		// The counts are summed and capped at 99, so 60 plus 50 gives 99. The delay is not carried
		// over.
		case StackingRule.AddToCurrentNum:
			if (tileStatus != null)
			{
				num += tileStatus.num;
				if (num > 99)
				{
					num = 99;
				}
				replaceExisting = true;
			}
			break;
		case StackingRule.ReplaceAlways:
			if (tileStatus != null)
			{
				replaceExisting = true;
			}
			break;
		// The old status is replaced only when the new delay is strictly longer than its remaining
		// ticks. On equal or shorter, the old one stays and the new one is dropped.
		case StackingRule.ReplaceIfHigherDelay:
			if (tileStatus != null)
			{
				if (tileStatus.endTick - GameGlobals.Game.gui.clock < delay)
				{
					replaceExisting = true;
				}
				else
				{
					addStatus = false;
				}
			}
			break;
		// A higher num wins first, and a longer delay second. For example, old num 2 with 10 ticks
		// left and new num 2 with delay 15 means replace.
		case StackingRule.ReplaceIfHigherNumOrDelay:
			if (tileStatus != null)
			{
				if (tileStatus.num < num)
				{
					replaceExisting = true;
				}
				else if (tileStatus.endTick - GameGlobals.Game.gui.clock < delay)
				{
					replaceExisting = true;
				}
				else
				{
					addStatus = false;
				}
			}
			break;
		// The mirror rule: a lower num wins, and otherwise a longer delay.
		case StackingRule.ReplaceIfLowerNumOrDelay:
			if (tileStatus != null)
			{
				if (tileStatus.num > num)
				{
					replaceExisting = true;
				}
				else if (tileStatus.endTick - GameGlobals.Game.gui.clock < delay)
				{
					replaceExisting = true;
				}
				else
				{
					addStatus = false;
				}
			}
			break;
		// An existing status always blocks the new one.
		case StackingRule.ReplaceNever:
			if (tileStatus != null)
			{
				addStatus = false;
			}
			break;
		}
		// The old status is removed before the new one is registered, so the lists never hold both
		// at once.
		if (replaceExisting)
		{
			StatusEffects.RemoveTileStatus(tileStatus);
		}
		if (addStatus)
		{
			// endTick is absolute: the current clock plus the delay, after any merge above.
			FountStatus newTileStatus = new FountStatus(targetTile, GameGlobals.Game.gui.clock + delay, type, atEndTick, atEveryTick, list, num);
			GameGlobals.Game.tileStatusFullList.Add(newTileStatus);
			GameGlobals.Game.currentGame.GetTile(targetTile).tileStatusList.Add(newTileStatus);
			return newTileStatus;
		}
		// A refused status leaves no particles behind, and the caller gets null.
		foreach (GameObject p in list)
		{
			GameGlobals.Game.DestroyGameObject(p);
		}
		return null;
	}

	/// <summary>
	/// Returns null at once for a null creature or one with no health left. The stacking rules
	/// match AddTileStatus. The particle list stays empty, since no creature type creates any here.
	/// </summary>
	public static CreatureStatus AddCreatureStatus(Creature creature, StatusEffect targetStatus, int delay = int.MinValue, int num = int.MinValue, bool hasPopText = true)
	{
		if (creature != null && creature.currentHealth > 0)
		{
			bool atEndTick = GameData.dictCreatureStatusAtEndTick[targetStatus];
			bool atEveryTick = GameData.dictCreatureStatusAtEveryTick[targetStatus];
			bool atTurnEnd = GameData.dictCreatureStatusAtTurnEnd[targetStatus];
			StackingRule stackType = GameData.dictCreatureStatusReplaceType[targetStatus];
			GameEventType statusSFXType = GameData.dictCreatureStatusSFXType[targetStatus];
			bool addStatus = true;
			List<GameObject> list = new List<GameObject>();
			bool replaceExisting = false;
			CreatureStatus status = creature.FindStatus(targetStatus);
			switch (stackType)
			{
			case StackingRule.AddToCurrentDelay:
				if (status != null)
				{
					delay += status.endTick - GameGlobals.Game.gui.clock;
					replaceExisting = true;
				}
				break;
			case StackingRule.AddToCurrentNum:
				if (status != null)
				{
					num += status.num;
					if (num > 99)
					{
						num = 99;
					}
					replaceExisting = true;
				}
				break;
			case StackingRule.ReplaceAlways:
				if (status != null)
				{
					replaceExisting = true;
				}
				break;
			case StackingRule.ReplaceIfHigherDelay:
				if (status != null)
				{
					if (status.endTick - GameGlobals.Game.gui.clock < delay)
					{
						replaceExisting = true;
					}
					else
					{
						addStatus = false;
					}
				}
				break;
			case StackingRule.ReplaceIfHigherNumOrDelay:
				if (status != null)
				{
					if (status.num < num)
					{
						replaceExisting = true;
					}
					else if (status.endTick - GameGlobals.Game.gui.clock < delay)
					{
						replaceExisting = true;
					}
					else
					{
						addStatus = false;
					}
				}
				break;
			case StackingRule.ReplaceIfLowerNumOrDelay:
				if (status != null)
				{
					if (status.num > num)
					{
						replaceExisting = true;
					}
					else if (status.endTick - GameGlobals.Game.gui.clock < delay)
					{
						replaceExisting = true;
					}
					else
					{
						addStatus = false;
					}
				}
				break;
			case StackingRule.ReplaceNever:
				if (status != null)
				{
					addStatus = false;
				}
				break;
			}
			if (replaceExisting)
			{
				StatusEffects.EndCreatureStatus(status);
			}
			if (addStatus)
			{
				// The constructor also creates and parents the status icon.
				CreatureStatus newStatus = new CreatureStatus(creature, GameGlobals.Game.gui.clock + delay, targetStatus, atEndTick, atEveryTick, atTurnEnd, list, num);
				GameGlobals.Game.creatureStatusFullList.Add(newStatus);
				creature.creatureStatusList.Add(newStatus);
				// No sound is played while the clock is ticking.
				if (GameGlobals.Game.turnPhase != TurnPhase.ClockTicking)
				{
					MusicPlayer.Instance.PlaySFXGame(statusSFXType, GameGlobals.Game.currentGame.GetTile(creature.tileCoord));
				}
				creature.DrawStatusIcons();
				// Pop text is shown only for a fresh status, not a replacement, and only if
				// hasPopText is set.
				if (!replaceExisting && hasPopText)
				{
					creature.PopText(Main.Decode(targetStatus.ToString(), true, false));
				}
				// Paralyzed pushes the next turn back by its full delay. Asleep adds its delay
				// later, one tick per ApplyCreatureStatusTick call. AddToQueue is called for both.
				if (targetStatus == StatusEffect.Paralyzed || targetStatus == StatusEffect.Asleep)
				{
					if (targetStatus == StatusEffect.Paralyzed)
					{
						creature.nextTurnTick += delay;
					}
					creature.AddToQueue();
				}
				return newStatus;
			}
		}
		return null;
	}
}
