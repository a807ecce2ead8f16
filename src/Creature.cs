using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Creature : MonoBehaviour
{
	// Basic variables.
	public int id;
	public CreatureSpecies creatureName;
	public string nameString;
	public TileCoord tileCoord;
	public List<TraitType> types;
	public Queue<MoveAnimation> moveQueue;
	public static MoveAnimation moveCommandPeek;
	public Player player;
	public GameObject queuePanel;
	public int nextTurnTick;
	public int maxHealth;
	public int currentHealth;
	public int baseDelay;

	//Visibility.
	public bool seenOnceByEnemy;									// True if the enemy has observed this Creature in the past, false if the enemy has never observed this Creature.
	public bool currentlyVisibleByEnemy;

	// Statuses and copies of self.
	public List<CreatureStatus> creatureStatusList;
	/// <summary>
	/// The Soul Swap link is exchanged in SwapSprites and undone only by UndoSoulSwap.
	/// </summary>
	public Creature creSoulSwap;										// If not Soul Swapped, this will point to this creature. If Soul Swapped, this will point to the original creature.
	bool isMirage;

	// End Bonuses.
	public AbilityCast trampleAbility;

	// Initiates a creature.
	public void Init(CreatureSpecies species, Player owner, bool createGuiObjects = true)
	{
		// Set basic variables.
		creatureName = species;
		nameString = Main.Decode(species.ToString(), true, false);
		player = owner;
		types = GameData.dictCreatureTypes[species];
		moveQueue = new Queue<MoveAnimation>();
		maxHealth = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureMaxHealth[species]);
		currentHealth = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureMaxHealth[species]);
		baseDelay = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureBaseDelay[species]);

		// Handling Visibility.
		seenOnceByEnemy = false;

		// Set statuses.
		creatureStatusList = new List<CreatureStatus>();
		creSoulSwap = this;

		// Setting sprites.
		transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = GameData.dictCreatureSpriteFace[species];
		transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = new UnityEngine.Color(1, 1, 1, 0);
		transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().color = new UnityEngine.Color(1, 1, 1, 0);
		GameGlobals.Game.FadeIn(transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>());
		GameGlobals.Game.FadeIn(transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>());
		if (createGuiObjects)
		{
			GameObject objectHealthBack = Instantiate<GameObject>(Resources.Load<GameObject>("Sprite/Gui/gui_fab_healthbackally"), transform.position + new Vector3 (0, -0.5f, 0) + GameGlobals.Game.vecGUIPos, UnityEngine.Quaternion.identity);
			objectHealthBack.transform.parent = transform;

			GameObject objectHealthFront = Instantiate<GameObject>(Resources.Load<GameObject>("Sprite/Gui/gui_fab_healthfrontally"), transform.position + new Vector3(-1, -0.5f, -0.02f) + GameGlobals.Game.vecGUIPos, UnityEngine.Quaternion.identity);
			objectHealthFront.transform.parent = transform;

			// Create the queue panel.
			queuePanel = Instantiate<GameObject>(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_creaturequeue"), GameData.removedPos, Quaternion.identity);
			queuePanel.transform.parent = GameGlobals.Game.gui.transform.GetChild(6).GetChild(3);
		}
		// When createGuiObjects is false, queuePanel must already be assigned, or this line fails.
		queuePanel.transform.GetChild(0).GetComponent<Image>().sprite = GameData.dictCreatureSpriteFace[species];
	}

	void Start()
	{
		DrawHealth();
	}

	void Update()
	{
		// Handle movement.
		if (moveQueue.Count > 0)
        {
			moveCommandPeek = moveQueue.Peek();
			// Begun move but haven't landed.
			if (Time.deltaTime < moveCommandPeek.remainingTime)
            {
				gameObject.transform.Translate(moveCommandPeek.vec * Time.deltaTime / moveCommandPeek.totalTime);
				foreach (Creature cre in moveCommandPeek.creaturesTravelingWith)
                {
					cre.gameObject.transform.Translate(moveCommandPeek.vec * Time.deltaTime / moveCommandPeek.totalTime);
				}
				moveCommandPeek.remainingTime -= Time.deltaTime;

				// Check to see if we've lost the ability to move here in the middle of a move (due to, say, falling into a hole).
				if (moveCommandPeek.remainingTime < moveCommandPeek.totalTime / 2 && GameGlobals.Game.currentGame.GetTile(tileCoord) != moveCommandPeek.destinationTile) { dump_move(moveCommandPeek); }
			}
			// Landed.
			else
            {
				bool b = true;
				// Applies only the leftover fraction of the vector. Across all frames, the
				// creature covers exactly moveCommandPeek.vec, however the frame times split.
				gameObject.transform.Translate(moveCommandPeek.vec * moveCommandPeek.remainingTime / moveCommandPeek.totalTime);
				foreach (Creature cre in moveCommandPeek.creaturesTravelingWith)
				{
					cre.gameObject.transform.Translate(moveCommandPeek.vec * moveCommandPeek.remainingTime / moveCommandPeek.totalTime);
				}

				// Check to see if we've lost the ability to move here in the middle of a move (due to, say, falling into a hole).
				if (GameGlobals.Game.currentGame.GetTile(tileCoord) != moveCommandPeek.destinationTile) { b = dump_move(moveCommandPeek); }

				// Actually move.
				if (b)
				{
					moveQueue.Dequeue();
				}

				// Fall into pitfalls. Trigger traps.
				if (GameGlobals.Game.currentGame.GetTile(tileCoord).HasStatus(FountState.Pitfall))
                {
					// Falling into a pit immobilizes the creature and consumes the pit, so the
					// same trap fires only once.
					StatusEffects.AddCreatureStatus(this, StatusEffect.Immobilized, 50, int.MinValue, true);
					StatusEffects.RemoveTileStatusOfType(GameGlobals.Game.currentGame.GetTile(tileCoord), FountState.Pitfall);
				}

				// End of move.
				if (moveQueue.Count == 0)
				{
					if (GameGlobals.Game.turnPhase == TurnPhase.ExecuteMovement) {
						GameGlobals.Game.StartCoroutine("StoreCurrentMovement");
						if (LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn2 && GameGlobals.Game.currentGame.GetTile(tileCoord).HasStatus(FountState.Unclaimed_Fount))
						{
							LoadingScreen.loadingScreen.TutorialBoxClick();
						}
					}
				}
            }
		}
	}

	// Matches cur with values from another Creature; including soul swap handling.
	public void MatchOtherCreature(Creature cre, bool copySeenOnceByEnemy)
    {
		maxHealth = cre.maxHealth;
		currentHealth = cre.currentHealth;
		if (copySeenOnceByEnemy) { seenOnceByEnemy = cre.seenOnceByEnemy; }
		// Statuses are copied onto this creature rather than shared, and they are added to any
		// statuses it already has.
		foreach (CreatureStatus cs in cre.creatureStatusList) { creatureStatusList.Add(new CreatureStatus(this, cs.endTick, cs.type, cs.atEndTick, cs.atEveryTick, cs.atTurnEnd, null, cs.num)); }
	}

	// Checks to see if you're being observed by the enemy.
	public bool IsVisibleByEnemy()
    {
        // Any status that moving would clear also counts as revealing the creature, even while it
        // is hidden.
        return currentlyVisibleByEnemy || creatureStatusList.Exists(a => CreatureStatus.removeWhenMove.Contains(a.type));
    }

	// Draws or updates health.
	public void DrawHealth()
	{
		// Grabs the appropriate soulSwapped creature.
		Creature trueCre = (player == Player.playerYou) ? this : creSoulSwap;

		// Set back.
		if (trueCre.player == Player.playerYou)
		{
			Main.ChangeSprite(transform.GetChild(1).gameObject, "Gui/gui_spr_healthbackally");
		}
		else
		{
			Main.ChangeSprite(transform.GetChild(1).gameObject, "Gui/gui_spr_healthbackenemy");
		}

		// Set front.
		if (trueCre.player == Player.playerYou)
		{
			Main.ChangeSprite(transform.GetChild(2).gameObject, "Gui/gui_spr_healthfrontally");
		}
		else
		{
			Main.ChangeSprite(transform.GetChild(2).gameObject, "Gui/gui_spr_healthfrontenemy");
		}

		// Adjust local scale.
		transform.GetChild(2).localScale = new Vector3((1f * trueCre.currentHealth) / trueCre.maxHealth, 1);
	}

	// Draws or updates status icons.
	public void DrawStatusIcons()
	{
		// Grabs the appropriate soulSwapped creature.
		Creature trueCre = (player == Player.playerYou) ? this : creSoulSwap;

		// Draws icon sprites.
		int counterStat = 0;
		bool showSoul = (trueCre.player != Player.playerYou && trueCre.creatureStatusList.Find(a => a.type == StatusEffect.Soul_Swapped) != null);
		bool showMirage = (trueCre.player != Player.playerYou && trueCre.creatureStatusList.Find(a => a.type == StatusEffect.Mirage) != null);
		foreach (CreatureStatus cs in trueCre.creatureStatusList)
		{
			// Don't show Soul Swapped status on enemy creatures.
			if (trueCre.player != Player.playerYou && (cs.type == StatusEffect.Soul_Swapped || cs.type == StatusEffect.Mirage)) { continue; }
			// Spread out icons if there are more than one, center if there are one.
			Vector3 vec = new Vector3((counterStat * 0.8f) - 0.4f * (trueCre.creatureStatusList.Count - 1 - (showSoul ? 1 : 0) - (showMirage ? 1 : 0)), -1.1f, 0) + GameGlobals.Game.vecGUIPos;
			cs.icon.transform.localPosition = vec;
			counterStat += 1;
		}
	}

	// Makes creature invisible.
	public void MakeInvisible()
	{
		currentlyVisibleByEnemy = false;
		foreach (Renderer obj in GetComponentsInChildren<Renderer>(true))
		{
			obj.enabled = false;
		}
	}

	// Make creature visible.
	public void MakeVisible()
	{
		seenOnceByEnemy = true;
		foreach (Renderer obj in GetComponentsInChildren<Renderer>(true))
		{
			obj.enabled = true;
		}
	}

	// Returns strength of this Creature.
	public int GetStrength()
	{
		int str = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureStrength[creatureName]);
		if (HasStatus(StatusEffect.Weakened)) { str -= 3; }
		if (HasStatus(StatusEffect.Intimidated)) { str -= 3; }
		if (HasStatus(StatusEffect.Invigorated)) { str += 3; }
		if (HasStatus(StatusEffect.Wrath_Of_Mars)) { str *= 2; }
		// The flat modifiers apply first and the doubling comes after. Example: base 5 while
		// Weakened and under Wrath_Of_Mars gives (5 - 3) * 2 = 4.
		return Mathf.Max(str, 0);
	}

	// Returns movementRange of this Creature.
	public int GetMovementRange()
	{
		int movementRange = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureMovementRange[creatureName]);
		if (HasStatus(StatusEffect.Immobilized)) { return 0; }
		if (HasStatus(StatusEffect.Frost)) { movementRange -= FindStatus(StatusEffect.Frost).num; }
		return Mathf.Max(movementRange, 0);
	}

	// Returns armor of this Creature.
	public int GetArmor()
	{
		int armor = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureArmor[creatureName]);
		if (HasStatus(StatusEffect.Reduced_Armor)) { armor -= FindStatus(StatusEffect.Reduced_Armor).num; }
		if (HasStatus(StatusEffect.Calcified)) { armor += 10; }
		// The doubling applies after the reduction and Calcified bonuses. The result is floored at
		// 0.
		if (HasStatus(StatusEffect.Venusian_Blessing)) { armor *= 2; }
		return Mathf.Max(armor, 0);
	}

	// Returns nextTurnTick of this Creature, adjusted for sleep.
	public int GetNextTurnTick()
	{
		int a = nextTurnTick;
		// Sleep delays the turn by the status num. The result never falls before the current
		// clock, so the queue offsets worked out from it are never negative.
		if (HasStatus(StatusEffect.Asleep)) { int m = nextTurnTick + FindStatus(StatusEffect.Asleep).num; if (m > a) { a = m; } }
		return Mathf.Max(a, GameGlobals.Game.gui.clock);
	}

	// Returns stealthRange of this Creature.
	public int GetStealthRange()
	{
		// A sandstorm strips stealth completely. The value 99 means the creature has no stealth.
		if (GameGlobals.Game.currentGame.GetTile(tileCoord).tileStatusList.Exists(a => a.type == FountState.Sandstorm)) { return 0; }
		if (HasStatus(StatusEffect.Camouflaged))
		{
			switch (GameGlobals.Game.currentGame.GetTile(tileCoord).terrainType)
			{
				case TerrainType.Forest: return 0;
				case TerrainType.Swamp: return 0;
				case TerrainType.Taiga: return 0;
				default: return 3;
			}
		}
		else
		{
			switch (GameGlobals.Game.currentGame.GetTile(tileCoord).terrainType)
			{
				case TerrainType.Forest:
					if (types[0] == TraitType.Forest) { return 3; }
					break;
				case TerrainType.Swamp:
					if (types[0] == TraitType.Forest || types[0] == TraitType.Water) { return 3; }
					break;
				case TerrainType.Taiga:
					if (types[0] == TraitType.Forest || types[0] == TraitType.Frost) { return 3; }
					break;
			}
		}
		return 99;
	}

	// Returns visionRange of this Creature.
	public int GetVisionRange()
	{
		if (GameGlobals.Game.currentGame.GetTile(tileCoord).tileStatusList.Exists(a => a.type == FountState.Sandstorm) || HasStatus(StatusEffect.Blinded) || HasStatus(StatusEffect.Withdrawn)) { return 0; }
		int visionRange = 6;
		if (HasStatus(StatusEffect.Enhanced_Vision)) { visionRange += 3; }
		return Mathf.Max(visionRange, 0);
	}

	// Finds a status on this Creature. Returns null if there isn't one.
	public CreatureStatus FindStatus(StatusEffect a) { return creatureStatusList.Find(x => x.type == a); }

	// Checks if this Creature has a certain status.
	public bool HasStatus(StatusEffect a) { return (creatureStatusList.Exists(x => x.type == a)); }

	// Heals damage on this Creature.
	public int HealDamage(int a) { return TakeDamage(-a,  ElementType.Null, true, false);  }

	// Undoes Soul Swap for this Creature.
	public void UndoSoulSwap()
	{
		if (creSoulSwap != this && player != Player.playerYou)
		{
			StatusEffects.RemoveCreatureStatusOfType(creSoulSwap, StatusEffect.Soul_Swapped);
			StatusEffects.RemoveCreatureStatusOfType(this, StatusEffect.Soul_Swapped);
			SwapSprites(creSoulSwap);
		}
	}

	// Swaps sprite with another creature's for soul swap.
	public void SwapSprites(Creature a)
	{
		if (player != Player.playerYou)
		{
			Sprite spr = transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite;
			transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = a.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite;
			a.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = spr;
		}
		Creature bCre = creSoulSwap;
		creSoulSwap = a.creSoulSwap;
		a.creSoulSwap = bCre;
	}

	// Hits creature with damage.
	public int TakeDamage(int damage, ElementType credit, bool trueDamage = false, bool bridge = true)
	{
		// Armor reduces non-true damage and removes Venusian Blessing.
		if (damage != 0 && trueDamage == false && damage >= 0)
		{
			// Armor only reduces positive, non-true damage and never turns a hit into healing. Any
			// such hit consumes Venusian Blessing, even when armor absorbs all of it.
			damage = Mathf.Max(0, damage - GetArmor());
			StatusEffects.RemoveCreatureStatusOfType(this, StatusEffect.Venusian_Blessing);
		}

		// Death Bonds: Do all the extra damage calculations BEFORE you do the actual damage calculations.
		if (bridge && GameGlobals.Game.deathBondSenders.Contains(this) && damage > 0)
		{
			// There is a list here to count the creatures sending to this creature, so the damage calc. only has to happen once.
			List<int> receiveIndex = new List<int>();
			for (int i = 0; i < (GameGlobals.Game.deathBondSenders.Count); i++)
			{
				if (GameGlobals.Game.deathBondSenders[i] == this) { receiveIndex.Add(i); }
			}
			// Splits the post-armor damage evenly between this creature and every bond entry that
			// sends to it, rounding up. Example: 10 damage with two senders gives ceil(10 / 3) = 4
			// to each receiver and 4 to this creature. Receivers take it as true damage with
			// bridging off, so armor is not applied twice and bonds never chain.
			damage = Mathf.CeilToInt((1f * damage) / (receiveIndex.Count + 1));
			foreach (int index in receiveIndex) { GameGlobals.Game.deathBondReceivers[index].TakeDamage(damage, credit, true, false); }
		}
		// Damage reduction from Withdrawn.
		if (!trueDamage && HasStatus(StatusEffect.Withdrawn)) { damage = Mathf.CeilToInt(damage / 10f); }
		// Tentacle block. Applied after normal damage reduction, including withdrawn reduction.
		if (!trueDamage && damage > Mathf.CeilToInt(maxHealth / 8f) && HasStatus(StatusEffect.Tentacle_Block)) 
		{ 
			damage = Mathf.CeilToInt(maxHealth / 8f);
			StatusEffects.RemoveCreatureStatusOfType(this, StatusEffect.Tentacle_Block);
		}


		// Waking up from sleep.
		if (damage > 0 && HasStatus(StatusEffect.Asleep)) { StatusEffects.RemoveCreatureStatusOfType(this, StatusEffect.Asleep); AddToQueue(); }

		// You are already dead.
		if (currentHealth == 0) { return -4; }

		// Overkill.
		if (currentHealth <= damage)
		{
			damage = currentHealth;
			if (!GameGlobals.Game.creaturesToKill.Contains(this)) { GameGlobals.Game.creaturesToKill.Add(this); }
		}

		// Healing stops at max health.
		if (damage < 0 && currentHealth - damage > maxHealth)
		{
			damage = Mathf.Min(0, currentHealth - maxHealth);
		}

		// Subtraction.
		currentHealth -= damage;

		// Flashing white.
		GameObject o = Instantiate<GameObject>(transform.GetChild(2).gameObject);
		o.transform.parent = transform;
		o.transform.position = transform.GetChild(2).transform.position;
		Main.ChangeSprite(o, "Gui/gui_spr_healthfrontdamage");
		GameGlobals.Game.Fade(o.GetComponent<SpriteRenderer>());

		// Refresh.
		DrawHealth();

		// Optional shaking and pop-off text.
		if (damage > 0)
		{
			StartCoroutine("Shake", damage);
			PopText(damage.ToString());
		}
		return damage;
	}

	// Shakes a creature when it takes damage.
	public IEnumerator Shake(int damage)
	{
		float elapsed = 0.5f;
		yield return new WaitForSeconds(0.05f);
		while (elapsed > 0)
		{
			transform.GetChild(0).transform.localPosition = UnityEngine.Random.insideUnitCircle * elapsed * (damage + 5) / 15f;
			elapsed -= Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}
		transform.GetChild(0).transform.localPosition = UnityEngine.Vector2.zero;
	}

	// Makes pop-off text out of damage hits.
	public void PopText(string s)
	{
		if (currentlyVisibleByEnemy || player == Player.playerYou)
		{
			GameObject o = Instantiate<GameObject>(Resources.Load<GameObject>("Sprite/Gui/gui_fab_fieldtext"), transform.position + GameGlobals.Game.vecGUIPos + GameGlobals.Game.vecGUIPos, Quaternion.identity);
			o.transform.parent = transform;
			o.GetComponent<TextMesh>().text = s;
			o.GetComponent<Rigidbody2D>().velocity = new Vector2(UnityEngine.Random.Range(-1f, 1f), 3);
			GameGlobals.Game.Fade(o.GetComponent<MeshRenderer>());
			foreach (Transform t in o.transform)
			{
				t.GetComponent<TextMesh>().text = s;
				GameGlobals.Game.Fade(t.GetComponent<MeshRenderer>());
			}
		}
	}

	// Re-positions a creature back onto its own tile.
	static void pushback_tilecre(Creature cre)
    {
		MoveAnimation cm = new MoveAnimation(0.2f, GameGlobals.Game.currentGame.GetTile(cre.tileCoord).vecCreaturePos - cre.transform.position, GameGlobals.Game.currentGame.GetTile(cre.tileCoord), true);
		GameGlobals.Game.currentGame.GetTile(cre.tileCoord).addCreature(cre, false);
		if (GameGlobals.Game.movementCurrent != null && GameGlobals.Game.movementCurrent.ActingCreature == cre && GameGlobals.Game.turnPhase == TurnPhase.ExecuteMovement)
        {
			// Clear move path.
			foreach (MoveAnimation dme in cre.moveQueue) { GameGlobals.Game.movementCurrent.movePath.RemoveAt(GameGlobals.Game.movementCurrent.movePath.Count - 1); }
        }
		// After a push-back, the queue holds only the single short step back to the creature's own
		// tile.
		cre.moveQueue = new Queue<MoveAnimation>(new MoveAnimation[1] { cm });
	}

	// Steps to do when you hit the end of your queued move. Returns true when movement is successful or false when not.
	bool dump_move(MoveAnimation dm)
	{
		// Get the destination tile.
		Tile td = dm.destinationTile;

		// If the destination is blocked or can't be landed on, push everyone back.
		if (td.creature != null && ((td.creature.player != player || GameGlobals.Game.turnPhase != TurnPhase.ExecuteMovement) && (GameGlobals.Game.isGhostMode == false && !HasStatus(StatusEffect.Trample))) || (td.canLandOn == false))
		{
			// Push back the creatures traveling along first, then this one.
			for (int l = dm.creaturesTravelingWith.Count - 1; l >= 0; l--) { pushback_tilecre(dm.creaturesTravelingWith[l]); }
			pushback_tilecre(this);

			// When a Charge is blocked, the charger takes half of the attack it would have dealt,
			// as true damage.
			if (GameGlobals.Game.turnPhase == TurnPhase.ExecuteAbility && GameGlobals.Game.abilityCurrent != null && GameGlobals.Game.abilityCurrent.abilityName == AbilityName.Charge) { TakeDamage(GameGlobals.Game.abilityCurrent.ResolveAttack(true, td.creature, -99, true, false, true) / 2, ElementType.Null, true, false); }

			GameGlobals.Game.SetFog();
			return false;
		}

		// Move this cre over one.
		Tile vacated = GameGlobals.Game.currentGame.GetTile(tileCoord);
		MoveTile(td);

		// Move all else over and subsequently populate the original space.
		Tile t2;
		// Followers move in a chain: each one takes the tile the creature ahead of it just left.
		foreach (Creature cre in dm.creaturesTravelingWith)
		{
			t2 = GameGlobals.Game.currentGame.GetTile(cre.tileCoord);
			cre.MoveTile(vacated);
			vacated = t2;
		}

		// Handling after. 
		GameGlobals.Game.tileActive = GameGlobals.Game.currentGame.GetTile(tileCoord);
		GameGlobals.Game.gui.DrawGui();
		GameGlobals.Game.SetFog();
		return true;
	}

	public void MoveTile(Tile a)
	{
		if (GameGlobals.Game.movementCurrent != null && GameGlobals.Game.turnPhase == TurnPhase.ExecuteMovement)
		{
			CreatureStatus cs = FindStatus(StatusEffect.Steam);
			if (cs != null && cs.num > 0 && a.railroadBorders != null && a.railroadBorders.Contains(tileCoord))
			{
				// Crossing a railroad border uses up one charge of Steam. The status ends when the
				// last charge is spent.
				if (cs.num > 1) { StatusEffects.AddCreatureStatus(this, StatusEffect.Steam, int.MinValue, -1, true); }
				else { StatusEffects.EndCreatureStatus(cs); }
			}
		}
		Tile t = GameGlobals.Game.currentGame.GetTile(tileCoord);
		if (a.creature != null)
		{
			// An occupant that is passed through is parked in creatureGhostHolder while the mover
			// is placed. It is put back when the mover leaves that tile, as shown below.
			a.creatureGhostHolder = a.creature;
			a.creature = null;

			// Handling trample hits.
			if (GameGlobals.Game.isGhostMode == false && !(GameGlobals.Game.creaturesTrampled.Contains(this)) && HasStatus(StatusEffect.Trample))
			{
				trampleAbility.ResolveAttack(true, a.creatureGhostHolder, -99, false, false, true);
				GameGlobals.Game.creaturesTrampled.Add(this);
			}
		}
		a.addCreature(GameGlobals.Game.currentGame.GetTile(tileCoord).removeCreature(), false);
		if (t.creatureGhostHolder != null)
		{
			t.creature = t.creatureGhostHolder;
			t.creatureGhostHolder = null;
		}

		// Removed statuses.
		bool keepBloodTrack = (HasStatus(StatusEffect.Bleeding) && HasStatus(StatusEffect.Blood_Tracked));
		foreach (StatusEffect cs in CreatureStatus.removeWhenMove) { if (cs != StatusEffect.Blood_Tracked || !keepBloodTrack) { StatusEffects.RemoveCreatureStatusOfType(this, cs); } }

		// Clear the visibility stuff.
		if (GameGlobals.Game.tilesTempVisible.ContainsKey(this)) { GameGlobals.Game.tilesTempVisible.Remove(this); }
		if (GameGlobals.Game.tilesTempVisibleStealth.ContainsKey(this)) { GameGlobals.Game.tilesTempVisibleStealth.Remove(this); }
	}

	// Adds this Creature to the turn queue based on the next turn tick.
	public void AddToQueue()
    {
		// The creature is removed before the search so it never compares against its own old
		// position. This also keeps it from appearing twice in the queue.
		GameGlobals.Game.creaturesTurnQueue.Remove(this);
		GameGlobals.Game.creaturesTurnQueue.Insert(FindInsertIndex(GetNextTurnTick() - GameGlobals.Game.gui.clock), this);
    }

	// Finds the place in the Creature queue for a creature when its nextTurnTick is a certain number of ticks away.
	public int FindInsertIndex(int a)
	{
		int i = 0;
		for (; i < GameGlobals.Game.creaturesTurnQueue.Count; i++)
        {
			// The scan stops at the first creature due at the same tick or later, so a newly
			// inserted creature goes ahead of creatures tied with it. An empty queue gives index
			// 0.
			if (a <= GameGlobals.Game.creaturesTurnQueue[i].GetNextTurnTick() - GameGlobals.Game.gui.clock) { return i; }
        }
		return i;
	}

	// Moves this creature up to steps tiles toward dir, stopping before a tile it can't land on or
	// that holds a creature; each creature traveling with it takes the tile the one ahead left. A
	// Steadfast creature isn't moved by another creature's ability.
	public void Push(int dir, int steps, params Creature[] travelingWith)
	{
		if (currentHealth == 0 || (HasStatus(StatusEffect.Steadfast) && AbilityCast.creatureAtk != this)) { return; }
		for (Tile at = GameGlobals.Game.currentGame.GetTile(tileCoord), next; steps > 0 && at.borderTilesRev.ContainsKey(dir); steps--, at = next)
		{
			next = GameGlobals.Game.currentGame.GetTile(at.borderTilesRev[dir]);
			if (!next.canLandOn || next.creature != null) { break; }
			MoveTile(next);
			Tile left = at;
			foreach (Creature cre in travelingWith)
			{
				Tile from = GameGlobals.Game.currentGame.GetTile(cre.tileCoord);
				cre.MoveTile(left);
				left = from;
			}
		}
		foreach (Creature cre in travelingWith.Append(this)) { pushback_tilecre(cre); }
	}

	// Switches tiles with another creature, unless it stands Steadfast.
	bool SwitchTiles(Creature other)
	{
		if (other.currentHealth == 0 || other.HasStatus(StatusEffect.Steadfast)) { return false; }
		Tile mine = GameGlobals.Game.currentGame.GetTile(tileCoord), theirs = GameGlobals.Game.currentGame.GetTile(other.tileCoord);
		theirs.removeCreature();
		mine.addCreature(other);
		theirs.addCreature(this);
		pushback_tilecre(this);
		pushback_tilecre(other);
		return true;
	}

	// Casts the ability on the targeted tiles: what its text in GameData says, built on the statuses,
	// the damage and health rules, the tiles and the creatures of the game. The energy is paid first,
	// since the cost can depend on what the cast changes. A player's own cast is stored in the turn so
	// the opponent can replay it.
	public IEnumerator ExecuteAbility(AbilityCast cast)
	{
		Turn turn = GameGlobals.Game.currentTurn;
		AbilityCast.creatureAtk = this;
		player.SpendEnergy(cast.GetEnergyCost(), cast.energyType, this);
		int numHits = cast.abilityName == AbilityName.Doublestrike ? 2 : GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityNumHits[cast.abilityName]);
		int armorLoss = cast.abilityName == AbilityName.Armor_Rend || cast.abilityName == AbilityName.Corrosive_Ooze ? 5 : cast.abilityName == AbilityName.Armor_Shredder || cast.abilityName == AbilityName.Corrosive_Breath ? 1 : 0;
		StatusEffect status;
		bool hasStatus = Enum.TryParse(cast.abilityName.ToString(), out status);
		List<Tile> tiles = cast.targetedTiles.Select(c => GameGlobals.Game.currentGame.GetTile(c)).ToList();
		Player opponent = player == GameGlobals.Game.currentGame.player1 ? GameGlobals.Game.currentGame.player2 : GameGlobals.Game.currentGame.player1;
		Tile here = GameGlobals.Game.currentGame.GetTile(tileCoord);
		int at = tiles.IndexOf(here);
		// Creatures are moved once the hits are over.
		List<Action> moves = new List<Action>();
		// What acts on the caster or on the whole line; the tiles whose creatures the cast then
		// hits may be fewer.
		switch (cast.abilityName)
		{
		case AbilityName.Trample: trampleAbility = cast; break;
		case AbilityName.Boil: StatusEffects.AddCreatureStatus(this, StatusEffect.Steam, int.MinValue, 20); break;
		case AbilityName.Manhunt: StatusEffects.AddCreatureStatus(opponent.playerCreature, StatusEffect.Manhunted); break;
		case AbilityName.Sniff_Out:
			Tile nearest = tiles.Where(t => t.creature != null && t.creature.player == opponent).OrderBy(t => Main.FindTileDistance(t, here)).FirstOrDefault();
			if (nearest != null) { StatusEffects.AddCreatureStatus(nearest.creature, StatusEffect.Sniffed_Out); }
			break;
		case AbilityName.Glimpse:
			StatusEffects.AddCreatureStatus(this, StatusEffect.Glimpsing);
			GameGlobals.Game.tilesTempVisible[this] = tiles;
			break;
		case AbilityName.Piercing_Gaze:
			StatusEffects.AddCreatureStatus(this, StatusEffect.Gazing);
			GameGlobals.Game.tilesTempVisibleStealth[this] = tiles;
			break;
		case AbilityName.Seismic_Detection:
			Tile fount = GameGlobals.Game.currentGame.fountTiles.Where(t => Main.FindTileDistance(t, here) > GetVisionRange()).OrderBy(t => Main.FindTileDistance(t, here)).FirstOrDefault();
			if (fount != null) { GameGlobals.Game.tilesTempVisible[this] = new List<Tile> { fount }; }
			break;
		case AbilityName.Gale:
		case AbilityName.Railroad:
			// Wind along the line carries fire and sandstorms on; a railroad joins each tile to the next.
			for (int i = 1; i < tiles.Count; i++)
			{
				Tile from = tiles[i - 1], to = tiles[i];
				if (!from.borderTiles.ContainsKey(to.tileCoord)) { continue; }
				if (cast.abilityName == AbilityName.Railroad)
				{
					if (from.railroadBorders == null) { from.railroadBorders = new List<TileCoord>(); }
					if (to.railroadBorders == null) { to.railroadBorders = new List<TileCoord>(); }
					from.railroadBorders.Add(to.tileCoord);
					to.railroadBorders.Add(from.tileCoord);
					continue;
				}
				from.galeDir = to.galeDir = from.borderTiles[to.tileCoord];
				if (i == 1) { StatusEffects.AddTileStatus(from.tileCoord, FountState.Gale); }
				StatusEffects.AddTileStatus(to.tileCoord, FountState.Gale);
				if (from.HasStatus(FountState.Burning)) { StatusEffects.AddTileStatus(to.tileCoord, FountState.Burning, 20); }
				if (from.HasStatus(FountState.Sandstorm)) { StatusEffects.AddTileStatus(to.tileCoord, FountState.Sandstorm); }
			}
			break;
		case AbilityName.Mirage:
			// The image, the same as the caster to the enemy, is queued with the caster's next tick by EndTurnPressed.
			Creature image = GameGlobals.Game.CreateCreature(creatureName, tiles[0], player);
			if (image != null)
			{
				image.MatchOtherCreature(this, true);
				StatusEffects.AddCreatureStatus(image, StatusEffect.Mirage);
				GameGlobals.Game.mirageCreature = image;
			}
			tiles = new List<Tile>();
			break;
		case AbilityName.Charge:
			// One step back, then along the line into the first creature, which is hit for 5 more
			// per tile travelled (dump_move), with recoil.
			List<Tile> path = new List<Tile>();
			if (at > 0 && tiles[at - 1].canLandOn && tiles[at - 1].creature == null && here.borderTiles.ContainsKey(tiles[at - 1].tileCoord)) { path.Add(tiles[at - 1]); path.Add(here); }
			int travelled = path.Count / 2;
			for (int i = at + 1; i < tiles.Count && tiles[i].canLandOn; i++)
			{
				path.Add(tiles[i]);
				if (tiles[i].creature != null) { break; }
				travelled++;
			}
			cast.dmgFlat = 5 * travelled;
			for (Tile from = here; path.Count > 0; path.RemoveAt(0)) { moveQueue.Enqueue(new MoveAnimation(0.1f, from.borderTiles[path[0].tileCoord], path[0])); from = path[0]; }
			tiles = new List<Tile>();
			break;
		case AbilityName.Vise_Grip:
			// The first creature along the line is dragged back next to the caster.
			Tile gripped = tiles.Skip(at + 1).FirstOrDefault(t => t.creature != null);
			tiles = gripped == null ? new List<Tile>() : new List<Tile> { gripped };
			if (gripped != null) { moves.Add(() => gripped.creature.Push(5 - here.borderTiles[cast.targetedTiles[at + 1]], Main.FindTileDistance(gripped, here) - 1)); }
			break;
		case AbilityName.Arcane_Force:
			// The creature on the chosen tile is tossed along the line.
			Creature tossed = tiles[0].creature;
			if (tossed != null && tiles.Count > 1 && tiles[0].borderTiles.ContainsKey(tiles[1].tileCoord))
			{
				int toward = tiles[0].borderTiles[tiles[1].tileCoord];
				moves.Add(() => tossed.Push(toward, 3));
			}
			tiles = tiles.Take(1).ToList();
			break;
		}
		foreach (Tile tile in tiles)
		{
			TileCoord coord = tile.tileCoord;
			if (cast.abilityName == AbilityName.Summon_Creature) { GameGlobals.Game.CreateCreature(cast.creatureToSummon, tile, player); continue; }
			if (cast.abilityName == AbilityName.Infuse_Fount)
			{
				FountState fount = (FountState)Enum.Parse(typeof(FountState), (player == GameGlobals.Game.currentGame.player1 ? "Left_" : "Right_") + cast.energyType + "_Fount");
				StatusEffects.AddTileStatus(coord, fount, int.MinValue, tile.GetFountStatus().num + 1);
				continue;
			}
			Creature target = tile.creature;
			// What the cast makes of the tile: its terrain, a tile status, a creature made on it.
			TerrainType terrain = tile.terrainType, changed = terrain;
			switch (cast.abilityName)
			{
			case AbilityName.Tectonics:
				if (target == null && terrain != TerrainType.Sea && terrain != TerrainType.Beach) { changed = TerrainType.Mountain; }
				break;
			case AbilityName.Wildfire: StatusEffects.AddTileStatus(coord, FountState.Burning, 20); break;
			case AbilityName.Downpour:
				StatusEffects.RemoveTileStatusOfType(tile, FountState.Burning);
				StatusEffects.RemoveCreatureStatusOfType(target, StatusEffect.Burning);
				changed = terrain == TerrainType.Plain || terrain == TerrainType.Prairie || terrain == TerrainType.Drylands ? TerrainType.Marsh : terrain == TerrainType.Forest ? TerrainType.Swamp : terrain == TerrainType.Snowfield ? TerrainType.Glacier : terrain;
				break;
			case AbilityName.Fertilize:
				changed = terrain == TerrainType.Plain || terrain == TerrainType.Prairie ? TerrainType.Forest : terrain == TerrainType.Marsh ? TerrainType.Swamp : terrain == TerrainType.Snowfield ? TerrainType.Taiga : terrain;
				break;
			case AbilityName.Snowfall:
				if (!tile.HasStatus(FountState.Burning)) { changed = terrain == TerrainType.Plain || terrain == TerrainType.Prairie ? TerrainType.Snowfield : terrain == TerrainType.Marsh ? TerrainType.Glacier : terrain == TerrainType.Forest ? TerrainType.Taiga : terrain; }
				break;
			case AbilityName.Sandstorm: StatusEffects.AddTileStatus(coord, FountState.Sandstorm); break;
			case AbilityName.Pitfall: StatusEffects.AddTileStatus(coord, FountState.Pitfall); break;
			case AbilityName.Fission:
				// Each of the two keeps half of the health and of the maximum health.
				Creature twin = GameGlobals.Game.CreateCreature(creatureName, tile, player);
				if (twin != null)
				{
					twin.maxHealth = maxHealth / 2;
					twin.currentHealth = currentHealth / 2;
					maxHealth -= twin.maxHealth;
					currentHealth -= twin.currentHealth;
					twin.DrawHealth();
					DrawHealth();
				}
				continue;
			case AbilityName.Animate:
				// Each summoner's own minion.
				GameGlobals.Game.CreateCreature(creatureName == CreatureSpecies.Bird_Pharaoh ? CreatureSpecies.Mummy : creatureName == CreatureSpecies.Satyr ? CreatureSpecies.Ent : creatureName == CreatureSpecies.Phoenix ? CreatureSpecies.Phoenix_Egg : creatureName == CreatureSpecies.Harpy ? CreatureSpecies.Crow : CreatureSpecies.Soldier_Ant, tile, player);
				continue;
			}
			if (changed != terrain) { tile.ChangeTileTerrain(changed); }
			// An area around the caster spares the caster.
			if (target == null || (target == this && cast.targetSelectRange == 0 && cast.targetAOESize > 0)) { continue; }
			int dealt = 0;
			if (cast.abilityName == AbilityName.Go_For_The_Throat && target.currentHealth * 2 < target.maxHealth)
			{
				dealt = cast.ResolveAttack(true, target, target.currentHealth, true, true);
			}
			else if (cast.abilityName == AbilityName.Frostbite)
			{
				// 1 / (5 - stacks) of the health and the max health, then half of the stacks go.
				CreatureStatus frost = target.FindStatus(StatusEffect.Frost);
				int part = 5 - Mathf.Min(frost == null ? 0 : frost.num, 4);
				dealt = cast.ResolveAttack(true, target, Mathf.CeilToInt(target.currentHealth / (float)part), true, true);
				target.maxHealth -= target.maxHealth / part;
				if (frost != null && frost.num > 1) { StatusEffects.AddCreatureStatus(target, StatusEffect.Frost, int.MinValue, -(frost.num / 2), false); }
			}
			else if ((cast.dmgStrengthRatio > 0 || cast.dmgFlat > 0) && cast.abilityName != AbilityName.Trample)
			{
				for (int hit = 0; hit < numHits; hit++)
				{
					dealt += Mathf.Max(0, cast.ResolveAttack(true, target, -99, true, cast.abilityName == AbilityName.Probing_Strike));
					if (armorLoss > 0) { StatusEffects.AddCreatureStatus(target, StatusEffect.Reduced_Armor, 50, armorLoss); }
				}
			}
			// The status and health rules that the ability's text gives, for the ticks and stacks it
			// names.
			switch (cast.abilityName)
			{
			case AbilityName.Camouflage: StatusEffects.AddCreatureStatus(target, StatusEffect.Camouflaged, 50); break;
			case AbilityName.Venom_Spit: case AbilityName.Impure_Belch: StatusEffects.AddCreatureStatus(target, StatusEffect.Poisoned, 15, 1); break;
			case AbilityName.Blinding_Acid: StatusEffects.AddCreatureStatus(target, StatusEffect.Blinded, 50); break;
			case AbilityName.Toxic_Secretion: StatusEffects.AddCreatureStatus(target, StatusEffect.Toxic_Skin); break;
			case AbilityName.Intimidate: StatusEffects.AddCreatureStatus(target, StatusEffect.Intimidated, 50); break;
			case AbilityName.Antenna_Tickle: StatusEffects.AddCreatureStatus(target, StatusEffect.Weakened, 50); break;
			case AbilityName.Battle_Cry: StatusEffects.AddCreatureStatus(target, StatusEffect.Invigorated, 50); break;
			case AbilityName.Constrict: case AbilityName.Crippling_Strike: StatusEffects.AddCreatureStatus(target, StatusEffect.Immobilized, 30); break;
			case AbilityName.Splatter: StatusEffects.AddCreatureStatus(target, StatusEffect.Immobilized, 20); break;
			case AbilityName.Body_Slam: case AbilityName.Hoofstomp: case AbilityName.Psychic_Slam: StatusEffects.AddCreatureStatus(target, StatusEffect.Paralyzed, 10); break;
			case AbilityName.Traumatic_Blow: case AbilityName.Dizzy_Spin: case AbilityName.Echoing_Melody: StatusEffects.AddCreatureStatus(target, StatusEffect.Confused, int.MinValue, 2); break;
			case AbilityName.Lacerate: case AbilityName.Maim: StatusEffects.AddCreatureStatus(target, StatusEffect.Bleeding, 30, 1); break;
			case AbilityName.Blood_Scent:
				StatusEffects.AddCreatureStatus(target, StatusEffect.Bleeding, 30, 1);
				StatusEffects.AddCreatureStatus(target, StatusEffect.Blood_Tracked, 30);
				break;
			case AbilityName.Calcify: StatusEffects.AddCreatureStatus(target, StatusEffect.Calcified, 50); break;
			case AbilityName.Withdraw: StatusEffects.AddCreatureStatus(target, StatusEffect.Withdrawn, 20); break;
			case AbilityName.Lullaby: StatusEffects.AddCreatureStatus(target, StatusEffect.Asleep, int.MinValue, 50); break;
			case AbilityName.Song_Of_Soothing: StatusEffects.AddCreatureStatus(target, StatusEffect.Soothed, 50); break;
			case AbilityName.Take_Flight: StatusEffects.AddCreatureStatus(target, StatusEffect.Flying); break;
			case AbilityName.Chill: StatusEffects.AddCreatureStatus(target, StatusEffect.Frost, int.MinValue, terrain == TerrainType.Snowfield || terrain == TerrainType.Glacier || terrain == TerrainType.Taiga ? 2 : 1); break;
			case AbilityName.Chomp: HealDamage(Mathf.Min(dealt / 2, maxHealth - currentHealth)); break;
			case AbilityName.Limb_From_Limb:
				target.maxHealth -= dealt;
				target.DrawHealth();
				break;
			case AbilityName.Vital_Reckoning:
				float average = ((float)currentHealth / maxHealth + (float)target.currentHealth / target.maxHealth) / 2f;
				TakeDamage(currentHealth - Mathf.RoundToInt(average * maxHealth), ElementType.Null, true, false);
				target.TakeDamage(target.currentHealth - Mathf.RoundToInt(average * target.maxHealth), ElementType.Null, true, false);
				break;
			case AbilityName.Masochistic_Fury: target.TakeDamage(target.currentHealth / 2, ElementType.Null, true, false); break;
			case AbilityName.Fusion:
				if (target != this && target.creatureName == creatureName)
				{
					maxHealth += target.maxHealth;
					currentHealth += target.maxHealth;
					DrawHealth();
					GameGlobals.Game.creaturesToKill.Add(target);
				}
				break;
			case AbilityName.Dissolution:
				player.SpendEnergy(-(GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureSummonCost[creatureName]) / 2), (ElementType)types[0], this);
				GameGlobals.Game.creaturesToKill.Add(this);
				break;
			case AbilityName.Blood_Pact:
				// Each of the two sends the other its share of any damage.
				if (target != this && !HasStatus(StatusEffect.Blood_Pact) && !target.HasStatus(StatusEffect.Blood_Pact))
				{
					GameGlobals.Game.deathBondSenders.AddRange(new[] { this, target });
					GameGlobals.Game.deathBondReceivers.AddRange(new[] { target, this });
					StatusEffects.AddCreatureStatus(this, StatusEffect.Blood_Pact);
					StatusEffects.AddCreatureStatus(target, StatusEffect.Blood_Pact);
				}
				break;
			case AbilityName.Soul_Swap:
				// The enemy sees each where the other was until one of them is hit (UndoSoulSwap).
				if (target != this)
				{
					moves.Add(() =>
					{
						if (!SwitchTiles(target)) { return; }
						SwapSprites(target);
						StatusEffects.AddCreatureStatus(this, StatusEffect.Soul_Swapped);
						StatusEffects.AddCreatureStatus(target, StatusEffect.Soul_Swapped);
					});
				}
				break;
			case AbilityName.Shed_Skin:
				foreach (StatusEffect debuff in new[] { StatusEffect.Immobilized, StatusEffect.Reduced_Armor, StatusEffect.Bleeding, StatusEffect.Burning, StatusEffect.Poisoned }) { StatusEffects.RemoveCreatureStatusOfType(target, debuff); }
				break;
			default:
				if (hasStatus) { StatusEffects.AddCreatureStatus(target, status, cast.abilityName == AbilityName.Enhanced_Vision ? 50 : int.MinValue); }
				break;
			}
			// A creature next to the caster is pushed away from it, or switches tiles with it.
			if (target != this && here.borderTiles.ContainsKey(target.tileCoord))
			{
				int away = here.borderTiles[target.tileCoord];
				switch (cast.abilityName)
				{
				case AbilityName.Shove: moves.Add(() => target.Push(away, 3, this)); break;
				case AbilityName.Wingflap_Flurry: moves.Add(() => target.Push(away, 3)); break;
				case AbilityName.Radial_Sweep: moves.Add(() => target.Push(away, 1)); break;
				case AbilityName.Terrifying_Roar: if (target.player != player) { moves.Add(() => target.Push(away, 1)); } break;
				case AbilityName.Chokeslam: moves.Add(() => SwitchTiles(target)); break;
				}
			}
			// Recoil: half of the damage dealt, as true damage.
			if (cast.abilityName == AbilityName.Body_Slam || cast.abilityName == AbilityName.Aerial_Assault) { TakeDamage(dealt / 2, ElementType.Null, true, false); }
		}
		foreach (Action move in moves) { move(); }
		GameGlobals.Game.SetFog();
		// Automate repeats the last attribute ability, paid with steam.
		bool isElemental = cast.abilityName == AbilityName.Infuse_Fount || cast.energyType == ElementType.Steam || GameData.dictTypeAbilities[types[0]].Contains(cast.abilityName);
		if (!isElemental && GameData.dictAbilityType[cast.abilityName] != TraitType.None) { GameGlobals.Game.dictCreatureAutomateAbility[this] = cast.abilityName; }
		if (LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn4 && cast.abilityName == AbilityName.Summon_Creature)
		{
			LoadingScreen.loadingScreen.TutorialBoxClick();
		}

		if (!turn.isAutoTurn)
		{
			GameGlobals.Game.gui.guiTimer.GetChild(7).gameObject.SetActive(true);
			if (isElemental) { turn.abilityElemental = cast; }
			else { turn.abilityAttribute = cast; }
			turn.phaseOrder.Add(isElemental ? AbilityCategory.AbilityElemental : AbilityCategory.AbilityAttribute);
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("addAbility", cast);
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("addTurn", turn);
			GameGlobals.Game.gui.guiTimer.GetChild(7).gameObject.SetActive(false);
		}

		while (moveQueue.Count > 0) { yield return null; }
		yield return GameGlobals.Game.StartCoroutine("Wait", 0.5f);
		yield return GameGlobals.Game.StartCoroutine("KillCreatures", false);
		if (GameGlobals.Game.killedPlayer == null) { turn.HandleTurnPhase(TurnPhase.SelectAbility); }
	}
}
