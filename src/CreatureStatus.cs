/*
 * Holds one status on one creature: its type, its absolute end tick, when it fires, a counter in
 * num (int.MinValue when none is given), its particles and an icon instance. StatusEffects builds
 * and registers it. execute hands it to three StatusEffects handlers, and each handler switches on
 * the type. undo ends it through EndCreatureStatus, which unregisters it and destroys its
 * particles and icon.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CreatureStatus
{
	public int id;

	public Creature creature;

	public int endTick;

	public StatusEffect type;

	public bool atTurnEnd;

	public bool atEndTick;

	public bool atEveryTick;

	public List<GameObject> particles;

	public GameObject icon;

	public int num;

	public CreatureStatus(Creature creature, int endTick, StatusEffect type, bool atEndTick, bool atEveryTick, bool atTurnEnd, List<GameObject> particles, int num = int.MinValue)
	{
		this.creature = creature;
		this.endTick = endTick;
		this.type = type;
		this.atEndTick = atEndTick;
		this.atEveryTick = atEveryTick;
		this.atTurnEnd = atTurnEnd;
		this.particles = particles;
		// The icon is a new instance of the status prefab. It gets the sprite for this type and is
		// parented to the creature, so it moves with it.
		this.icon = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Sprite/Status/sta_fab_status"));
		Main.ChangeSprite(this.icon, "Status/sta_spr_" + Main.Decode(type.ToString(), false, true));
		this.icon.transform.parent = creature.transform;
		this.num = num;
	}

	/// <summary>
	/// Runs the status's effect: the damage or healing of a tick, the countdown of a turn, the
	/// hatching of an egg whose incubation is over.
	/// </summary>
	public void execute(AbilityCategory category)
	{
		StatusEffects.ApplyCreatureStatusTick(this);
		StatusEffects.TickStatusCountdown(this);
		StatusEffects.HatchIncubatingEgg(this);
	}

	public void undo()
	{
		StatusEffects.EndCreatureStatus(this);
	}

	public static List<StatusEffect> removeWhenMove = new List<StatusEffect>
	{
		StatusEffect.Blood_Tracked,
		StatusEffect.Manhunted,
		StatusEffect.Sniffed_Out,
		StatusEffect.Glimpsing,
		StatusEffect.Gazing,
		StatusEffect.Seismic_Detection
	};
}
