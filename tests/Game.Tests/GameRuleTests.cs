/*
 * Checks the board's core rules against the tutorial game that GameSceneTests.OpenTutorial builds.
 * The checks cover the turn queue, movement, fog, the turn timer, damage, statuses and targeting.
 * Each test that needs the board calls OpenTutorial first, which replaces the previous test's
 * game, so no test sees another's changes. The energy and time-format tests build their values
 * directly and need no board. Tests act either by calling turn phases and status methods directly
 * or by stepping Engine.Frame. They then read results back from shared statics such as
 * Game.creaturesTurnQueue, CreatureMove's path tables and Game.tilesTargetable.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the game's jobs rest on, run on the tutorial board (GameSceneTests.OpenTutorial): it
// is your Player creature's turn and the Opponent waits at the far side.
public class GameRuleTests
{
	static Main Game { get { return GameGlobals.Game; } }
	/// <summary>
	/// Property getters re-read the globals on every access, so they always point at the game the
	/// latest OpenTutorial opened.
	/// </summary>
	static Creature You { get { return Player.playerYou.playerCreature; } }
	static Creature Opponent { get { return Game.currentGame.player1.playerCreature; } }

	/// <summary>
	/// Returns null for a creature whose coordinate equals default(TileCoord). Otherwise it returns
	/// the first bordering tile, in borderTiles key order, that can be landed on and holds no
	/// creature; First throws if there is none.
	/// </summary>
	static Tile FreeNeighbour(Creature c)
	{
		return c.tileCoord.Equals(default(TileCoord)) ? null : Game.currentGame.GetTile(c.tileCoord).borderTiles.Keys.Select(t => Game.currentGame.GetTile(t)).First(t => t.canLandOn && t.creature == null);
	}

	static void Place(Creature c, Tile tile)
	{
		// The old tile is looked up from c.tileCoord before the move, and the creature that
		// removeCreature hands back is what gets added to the new tile.
		tile.addCreature(Game.currentGame.GetTile(c.tileCoord).removeCreature(), true);
	}

	[Fact]
	public void TheQueueIsOrderedByNextTickAndANewcomerGoesAheadOfATie()
	{
		GameSceneTests.OpenTutorial(100);
		Creature dragon = Game.CreateCreature(CreatureSpecies.Dragon, FreeNeighbour(You), Player.playerYou);
		// A newly created creature's first turn falls baseDelay ticks after the current clock.
		Assert.Equal(Game.gui.clock + dragon.baseDelay, dragon.nextTurnTick);
		// The queue must already equal itself sorted by GetNextTurnTick; OrderBy is stable, so
		// tied creatures keep their relative order in this comparison.
		Assert.Equal(Game.creaturesTurnQueue.OrderBy(c => c.GetNextTurnTick()).ToList(), Game.creaturesTurnQueue);
		Opponent.nextTurnTick = dragon.nextTurnTick;
		Opponent.AddToQueue();
		// Re-adding the Opponent with the dragon's exact tick puts it directly ahead of the
		// dragon, so a newcomer wins a tie.
		Assert.Equal(Game.creaturesTurnQueue.IndexOf(dragon) - 1, Game.creaturesTurnQueue.IndexOf(Opponent));
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Asleep, int.MinValue, 4);
		// A sleep count of 4 pushes the Opponent's reported next turn 4 ticks past the dragon's,
		// e.g. 50 becomes 54, which sends it to the back of the queue.
		Assert.Equal(dragon.nextTurnTick + 4, Opponent.GetNextTurnTick());
		Assert.Equal(Game.creaturesTurnQueue.Count - 1, Game.creaturesTurnQueue.IndexOf(Opponent));
	}

	[Fact]
	public void MovementReachesWhatTheTerrainCostsAllowAlongConnectedPaths()
	{
		GameSceneTests.OpenTutorial(100);
		Game.currentGame.GetTile(You.tileCoord).SetToTileHovered();
		// Hovering your own tile before SelectMoveStart is what fills
		// CreatureMove.tilesSelectablePaths and tilesSelectablePathsLengths read below.
		Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
		int range = You.GetMovementRange();
		Assert.NotEmpty(CreatureMove.tilesSelectablePathsLengths);
		foreach (KeyValuePair<Tile, int> reach in CreatureMove.tilesSelectablePathsLengths)
		{
			List<Tile> path = CreatureMove.tilesSelectablePaths[reach.Key];
			int cost = 0;
			// Index 0 is the starting tile and costs nothing. Each later step must border the
			// previous one and adds CalculateTerrainCost(to, from), e.g. steps of 2 and 3 must
			// match a stored length of 5.
			for (int i = 1; i < path.Count; i++)
			{
				Assert.True(path[i - 1].borderTiles.ContainsKey(path[i].tileCoord));
				cost += Main.CalculateTerrainCost(path[i], path[i - 1], You);
			}
			Assert.Equal(cost, reach.Value);
			Assert.True(cost <= range);
			// No reachable tile is Sea, whatever its cost.
			Assert.NotEqual(TerrainType.Sea, reach.Key.terrainType);
		}
	}

	[Fact]
	public void FogHidesEnemiesOutOfSightAndShowsThemInSight()
	{
		GameSceneTests.OpenTutorial(100);
		// Precondition: the Opponent starts farther away than your vision range.
		Assert.True(Main.FindTileDistance(Game.currentGame.GetTile(You.tileCoord), Game.currentGame.GetTile(Opponent.tileCoord)) > You.GetVisionRange());
		// The true argument includes inactive children, so every renderer under the Opponent,
		// visible or not, must be disabled.
		Assert.DoesNotContain(Opponent.GetComponentsInChildren<Renderer>(true), r => r.enabled);
		Assert.True(You.GetComponentsInChildren<Renderer>(true).All(r => r.enabled));
		Place(Opponent, FreeNeighbour(You));
		// The move alone is not asserted to change visibility; SetFog recomputes it before the
		// check.
		Game.SetFog();
		Assert.True(Opponent.GetComponentsInChildren<Renderer>(true).All(r => r.enabled));
	}

	[Fact]
	public void ARunOutTimerSpendsTheBankThenEndsTheTurn()
	{
		GameSceneTests.OpenTutorial(100);
		LoadingScreen.loadingScreen.ResetTutorial();
		// The tutorial is reset and set to its End step before the timer is driven.
		LoadingScreen.loadingScreen.currentStep = TutorialStep.End;
		Player.playerYou.timerBank = 2f;
		Game.gui.timer = 0.01f;
		Engine.Frame();
		// A timer of 0.01 runs out within one frame, and the 2-second bank moves into the timer
		// whole: the bank drops to 0 and the timer reads 2 to one decimal place.
		Assert.Equal(0f, Player.playerYou.timerBank);
		Assert.Equal(2f, Game.gui.timer, 1);
		int clock = Game.gui.clock;
		for (int i = 0; i < 200; i++) Engine.Frame();
		// After the bank also runs out, the turn ends, which the advancing game clock shows.
		Assert.True(Game.gui.clock > clock);
	}

	[Fact]
	public void ComboEnergyIsTwiceTheSmallerBaseWithTheOddHalfKept()
	{
		Player player = new Player(1, 0f, 0, GameData.defaultCreatureAbilities);
		// A fresh player's Frost reads 100.
		Assert.Equal(100, player.GetEnergyAmount(ElementType.Frost));
		player.SpendEnergy(3, ElementType.Frost);
		// Spending 3 Frost takes 2 from each of two base pools (50 to 48), 4 in all. Frost then
		// reads 97, one above twice the smaller pool (96), while Machine reads the plain 96.
		Assert.Equal(new[] { 50, 48, 50, 48 }, player.energy);
		Assert.Equal(97, player.GetEnergyAmount(ElementType.Frost));
		Assert.Equal(96, player.GetEnergyAmount(ElementType.Machine));
		player.SpendEnergy(1, ElementType.Frost);
		// The next Frost point comes out of the kept half, so Frost drops to 96 without the pools
		// being shown to change.
		Assert.Equal(96, player.GetEnergyAmount(ElementType.Frost));
		player.SpendEnergy(10, ElementType.Earth);
		Assert.Equal(80, player.GetEnergyAmount(ElementType.Forest));
	}

	[Fact]
	public void ArmorReducesOnlyDamageThatIsNotTrueAndNeverHeals()
	{
		GameSceneTests.OpenTutorial(100);
		int armor = Opponent.GetArmor(), health = Opponent.currentHealth;
		// Healing at full health leaves the health at its maximum.
		StatusEffects.ApplyCreatureStatusTick(StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Soothed, 50));
		Assert.Equal(health, Opponent.currentHealth);
		// With armor 4, a hit of 7 removes 3 health.
		Opponent.TakeDamage(armor + 3, ElementType.Fire);
		Assert.Equal(health - 3, Opponent.currentHealth);
		// A hit equal to the armor removes nothing and adds nothing back.
		Opponent.TakeDamage(armor, ElementType.Fire);
		Assert.Equal(health - 3, Opponent.currentHealth);
		// The true flag skips armor, so all 2 points land.
		Opponent.TakeDamage(2, ElementType.Fire, true);
		Assert.Equal(health - 5, Opponent.currentHealth);
		Opponent.TakeDamage(Opponent.currentHealth + 10, ElementType.Fire, true);
		// Overkill stops at 0 rather than going negative, and the creature is queued in
		// creaturesToKill, not removed at once.
		Assert.Equal(0, Opponent.currentHealth);
		Assert.Contains(Opponent, Game.creaturesToKill);
	}

	[Fact]
	public void StatusesStackByTheirRule()
	{
		GameSceneTests.OpenTutorial(100);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Poisoned, 15, 60);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Poisoned, 15, 50);
		// Poison counts add up but cap at 99: 60 + 50 = 110 reads 99, kept in a single entry.
		Assert.Equal(99, Opponent.FindStatus(StatusEffect.Poisoned).num);
		Assert.Single(Opponent.creatureStatusList, s => s.type == StatusEffect.Poisoned);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Burning, 10);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Burning, 5);
		// Burning keeps the later end tick, so a shorter 5 leaves clock + 10 in place and a longer
		// 20 replaces it.
		Assert.Equal(Game.gui.clock + 10, Opponent.FindStatus(StatusEffect.Burning).endTick);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Burning, 20);
		Assert.Equal(Game.gui.clock + 20, Opponent.FindStatus(StatusEffect.Burning).endTick);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Asleep, int.MinValue, 3);
		StatusEffects.AddCreatureStatus(Opponent, StatusEffect.Asleep, int.MinValue, 9);
		// Asleep keeps its first count, 3, when 9 is added.
		Assert.Equal(3, Opponent.FindStatus(StatusEffect.Asleep).num);
		// The hovered panel leaves out a pitfall at count 2, but the tile keeps it.
		Tile pit = FreeNeighbour(You);
		StatusEffects.AddTileStatus(pit.tileCoord, FountState.Pitfall, int.MinValue, 2);
		pit.SetToTileHovered();
		Engine.Frame();
		Assert.True(pit.HasStatus(FountState.Pitfall));
	}

	[Fact]
	public void TargetsAreTheTilesInRangeOrInTheAbilitysShape()
	{
		GameSceneTests.OpenTutorial(100);
		Tile yours = Game.currentGame.GetTile(You.tileCoord);
		yours.SetToTileHovered();
		Game.abilityCurrent = new AbilityCast().SetAbility(AbilityName.Basic_Attack).WithTurn(Game.currentTurn);
		Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
		// For Basic_Attack the targetable set equals exactly your landable neighbours, compared as
		// sets so order is ignored.
		Assert.True(yours.borderTiles.Keys.Select(t => Game.currentGame.GetTile(t)).Where(t => t.canLandOn).ToHashSet().SetEquals(Game.tilesTargetable));

		Game.abilityCurrent = new AbilityCast().SetAbility(AbilityName.Aerial_Assault).WithTurn(Game.currentTurn);
		Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
		// Picks the first direction whose neighbour can be landed on; borderTilesRev maps a
		// direction to the bordering tile's coordinate.
		int direction = yours.borderTilesRev.Keys.First(d => Game.currentGame.GetTile(yours.borderTilesRev[d]).canLandOn);
		Tile step1 = Game.currentGame.GetTile(yours.borderTilesRev[direction]);
		Tile step3 = Game.currentGame.GetTile(Game.currentGame.GetTile(step1.borderTilesRev[direction]).borderTilesRev[direction]);
		Assert.Contains(step3, Game.tilesTargetable);
		// Aerial_Assault's shape reaches the tile three steps along that direction but not the
		// adjacent one.
		Assert.DoesNotContain(step1, Game.tilesTargetable);
	}

	// A daily game's turn lasts a day, and its forfeit comes up to three days on: the hours keep the days.
	[Fact]
	public void TimesOfADayOrMoreKeepTheirDays()
	{
		// One day and 8 seconds prints as 24 hours; seconds are dropped.
		Assert.Equal("24h00m", GuiHelper.GetTimeSpanShortString(new System.TimeSpan(1, 0, 0, 8), true));
		// The colon form shows hours and minutes: 2 days 23 h is 71 hours, and the 59 seconds are
		// dropped, not rounded up.
		Assert.Equal("71:59", GuiHelper.GetTimeSpanShortString(new System.TimeSpan(2, 23, 59, 59), false));
		// 3725 s is 1 h 2 min 5 s; minutes are zero-padded and hours are not.
		Assert.Equal("1h02m", GuiHelper.GetTimeSpanShortString(System.TimeSpan.FromSeconds(3725), true));
	}
}
