// Tests of casting: between two programs (as in GameTests) and, for what needs a set board, on
// the tutorial board in this process.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The first three tests run two hosts against StandIns servers and read the screens Show returns;
/// the rest change the game through GameGlobals.Game on the tutorial board and advance it with
/// Engine.Frame.
/// </summary>
public class AbilityTests
{
	/// <summary>
	/// Host commands that click an object named by its path in the scene: EndTurn clicks the timer,
	/// the other two click step buttons.
	/// </summary>
	const string EndTurn = "click CanvasGame/Timer", Movement = "click CanvasGame/StepButtons/9", BasicAttack = "click CanvasGame/StepButtons/8";
	/// <summary>
	/// Built with seed 5, as every StandIns in the two-host tests is (mapSeed: 5), so coordinates
	/// picked on it are meant to name tiles of the board the hosts play on.
	/// </summary>
	static readonly GameBoard board = MapTests.Generate(5);

	/// <summary>
	/// Tiles are named by their row-major index: row 3, column 4 on a board 20 wide is
	/// TileHolder/64.
	/// </summary>
	static string Name(TileCoord t) { return "TileHolder/" + (t.row * board.fieldWidth + t.col); }

	// The reachable tile (six movement points, as the Player creature has) nearest the other one.
	static TileCoord Toward(TileCoord from, TileCoord other)
	{
		// Least cost found so far for each tile; a tile goes back in the queue whenever a cheaper
		// path to it turns up, so each kept cost is the least within the limit.
		Dictionary<TileCoord, int> cost = new Dictionary<TileCoord, int> { { from, 0 } };
		Queue<TileCoord> open = new Queue<TileCoord>(new[] { from });
		while (open.Count > 0)
		{
			TileCoord at = open.Dequeue();
			foreach (TileCoord next in board.GetTile(at).borderTiles.Keys)
			{
				Tile tile = board.GetTile(next);
				int c = cost[at] + tile.terrainCost;
				// A tile is entered only if it can be landed on, is not the other creature's tile,
				// stays within six points and beats any cost already known for it.
				if (tile.canLandOn && !next.Equals(other) && c <= 6 && (!cost.ContainsKey(next) || c < cost[next]))
				{
					cost[next] = c;
					open.Enqueue(next);
				}
			}
		}
		// The start is in the set at cost 0, so with nothing reachable the creature stays put;
		// among tiles at the same distance OrderBy keeps the one found first.
		return cost.Keys.OrderBy(t => Main.FindTileDistance(board.GetTile(t), board.GetTile(other))).First();
	}

	[Fact]
	public void ABasicAttackOnAnAdjacentEnemyLowersItsHealthOnBothBoards()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			GameTests.Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			// The tiles the two player creatures are taken to start on, near the middle rows on
			// the left and right eighths of the board.
			TileCoord amyAt = new TileCoord(board.fieldHeight / 2, board.fieldWidth / 8 + 1), bobAt = new TileCoord(board.fieldHeight / 2 - 1, board.fieldWidth * 7 / 8 - 2);
			bool amys = false;
			while (Main.FindTileDistance(board.GetTile(amyAt), board.GetTile(bobAt)) > 1)
			{
				// The host whose screen shows the turn timer text is taken to be the one to move.
				amys = amy.Show("wait 1").Contains("Timer/Time: ");
				TileCoord to = amys ? Toward(amyAt, bobAt) : Toward(bobAt, amyAt);
				(amys ? amy : bob).Show("hover " + Name(to), Movement, "click " + Name(to), "wait 2", EndTurn, EndTurn, "wait 2");
				(amys ? bob : amy).Show("wait 3");
				// Only the mover's tracked tile changes; the loop ends once the two creatures are
				// adjacent.
				if (amys) amyAt = to; else bobAt = to;
			}
			amys = amy.Show("wait 1").Contains("Timer/Time: ");
			string target = Name(amys ? bobAt : amyAt), victim = amys ? "bob" : "amy";
			// The target is hovered again after the attack so HoveredInfo shows its health.
			string attacker = (amys ? amy : bob).Show("hover " + target, BasicAttack, "hover " + target, "click " + target, "wait 2", "hover " + target);
			// On the attacker's screen the victim's name and health print on consecutive lines of
			// HoveredInfo.
			Assert.Contains("HoveredInfo/Name: " + victim + "\nCanvasGame/HoveredInfo/HealthText: 95 / 100", attacker);
			(amys ? amy : bob).Show(EndTurn, EndTurn, "wait 2");
			// The other host must show the same health once the turn has ended.
			Assert.Contains("HealthText: 95 / 100", (amys ? bob : amy).Show("wait 3", "hover " + target));
		}
	}

	static int Queue(string screen)
	{
		// Each queue entry prints one Ticks line, so this counts the creatures shown in the turn
		// queue.
		return screen.Split('\n').Count(l => l.Contains("Queue/Creatures/gui_pnl_creaturequeue(Clone)/Ticks"));
	}

	[Fact]
	public void ASummonedCreatureJoinsTheBoardAndTheQueueOnBothSidesAndCostsItsEnergy()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			GameTests.Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			// One column short of the tile bob's creature is taken to start on in the attack test.
			string tile = Name(new TileCoord(board.fieldHeight / 2 - 1, board.fieldWidth * 7 / 8 - 3));
			// Step button 0 opens the summon panel; the Mole is placed on the tile and read back
			// by hovering it.
			string summoned = bob.Show("click CanvasGame/StepButtons/0", "click CanvasGame/Summon/Mole", "hover " + tile, "click " + tile, "wait 2", "hover " + tile);
			Assert.Contains("HoveredInfo/Name: Mole", summoned);
			Assert.Contains("Energies/Earth/Amount: 30+0", summoned);
			// Three creatures in the queue on bob's screen, and on amy's too once bob has ended
			// his turn.
			Assert.Equal(3, Queue(summoned));
			bob.Show(EndTurn, EndTurn, "wait 2");
			Assert.Equal(3, Queue(amy.Show("wait 3")));
		}
	}

	[Fact]
	public void InfusingAFountRaisesItsLevelAndTheEnergyIncome()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			GameTests.Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			// The row below the tile bob's creature is taken to start on in the attack test; bob's
			// creature first walks onto it.
			string fount = Name(new TileCoord(board.fieldHeight / 2 + 1, board.fieldWidth * 7 / 8 - 2));
			bob.Show("hover " + fount, Movement, "click " + fount, "wait 2");
			// Step button 3 with its Pay1 option, then a click on the fount as the target, infuses
			// it.
			string infused = bob.Show("click CanvasGame/StepButtons/3", "click CanvasGame/StepButtons/3/Pay1", "hover " + fount, "click " + fount, "wait 2");
			// The figure after the plus is the income, which must read 1 after this infusion.
			Assert.Contains("Energies/Earth/Amount: 40+1", infused);
			Assert.Contains("StepButtons/gui_pnl_stepbutton(Clone)/InfuseCost: 20", infused);
		}
	}

	/// <summary>
	/// Shortcut used by the tests that change the game in this process.
	/// </summary>
	static Main Game { get { return GameGlobals.Game; } }

	// On the tutorial board, the opponent moved next to your creature and one of yours of this
	// species next to it, whose turn it is.
	static Creature Beside(CreatureSpecies species)
	{
		// Opens the tutorial board and moves its step to End before the creatures are arranged.
		GameSceneTests.OpenTutorial(100);
		LoadingScreen.loadingScreen.ResetTutorial();
		LoadingScreen.loadingScreen.currentStep = TutorialStep.End;
		// player1 is taken to be the opponent here.
		Creature you = Player.playerYou.playerCreature, opponent = Game.currentGame.player1.playerCreature;
		// Found before anything moves, so the opponent lands on a free tile beside your player
		// creature.
		Tile near = Free(you.tileCoord);
		// removeCreature gives back the creature it took off, and addCreature places it on the
		// free tile.
		near.addCreature(Game.currentGame.GetTile(opponent.tileCoord).removeCreature(), true);
		// Placed after the opponent has moved, so the new creature stands beside the opponent's
		// new tile.
		Creature mine = Game.CreateCreature(species, Free(opponent.tileCoord), Player.playerYou);
		// Making it the acting creature lets Cast use it as the caster.
		Game.currentTurn.SetCreature(mine);
		return mine;
	}

	static Tile Free(TileCoord at)
	{
		// The first landable empty neighbour in borderTiles order; First throws
		// InvalidOperationException if no neighbour is both landable and empty.
		return Game.currentGame.GetTile(at).borderTiles.Keys.Select(t => Game.currentGame.GetTile(t)).First(t => t.canLandOn && t.creature == null);
	}

	static void Cast(Creature caster, AbilityName ability, ElementType energy, Creature target)
	{
		// Targets the tile under the creature; the caster is whichever creature Game.currentTurn
		// holds.
		Cast(ability, energy, Game.currentGame.GetTile(target.tileCoord));
	}

	static void Cast(AbilityName ability, ElementType energy, params Tile[] tiles)
	{
		// The cast takes its stats for the chosen energy and the current turn before the turn
		// jumps straight to execution.
		Game.abilityCurrent = new AbilityCast().SetAbility(ability).WithTurn(Game.currentTurn).ApplyAbilityStats(energy);
		Game.tilesTargeted = tiles.ToList();
		Game.currentTurn.HandleTurnPhase(TurnPhase.ExecuteAbility);
		// Eighty frames give the cast's coroutines time to run before the test checks the result.
		for (int i = 0; i < 80; i++) Engine.Frame();
	}

	[Fact]
	public void AnAttributeAbilityDamagesAndAnElementalOneSetsItsStatusAndBothAreStoredInTheTurn()
	{
		Creature jellyfish = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		int health = opponent.currentHealth, astral = Player.playerYou.GetEnergyAmount(ElementType.Astral);
		Cast(jellyfish, AbilityName.Radial_Sweep, ElementType.Astral, opponent);
		// Expected damage is twice the strength plus 10, less armor: strength 5 and armor 3 take
		// off 17.
		Assert.Equal(health - (jellyfish.GetStrength() * 2 + 10 - opponent.GetArmor()), opponent.currentHealth);
		Assert.Equal(astral - 10, Player.playerYou.GetEnergyAmount(ElementType.Astral));
		Cast(jellyfish, AbilityName.Wrath_Of_Mars, ElementType.Astral, jellyfish);
		Assert.True(jellyfish.HasStatus(StatusEffect.Wrath_Of_Mars));
		// Radial Sweep cost 10 Astral, so Wrath of Mars must have cost 20 more.
		Assert.Equal(astral - 30, Player.playerYou.GetEnergyAmount(ElementType.Astral));
		Assert.Equal(AbilityName.Radial_Sweep, Game.currentTurn.abilityAttribute.abilityName);
		Assert.Equal(AbilityName.Wrath_Of_Mars, Game.currentTurn.abilityElemental.abilityName);
		// The turn records the categories in the order they were cast and then waits for the next
		// choice.
		Assert.Equal(new[] { AbilityCategory.AbilityAttribute, AbilityCategory.AbilityElemental }, Game.currentTurn.phaseOrder);
		Assert.Equal(TurnPhase.SelectAbility, Game.turnPhase);
	}

	[Fact]
	public void StatusesTickAndRunOutWithTheClock()
	{
		Creature jellyfish = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		// The expected loss below is the product of the two numbers given here, 6, once the clock
		// has moved at least two ticks.
		StatusEffects.AddCreatureStatus(opponent, StatusEffect.Poisoned, 2, 3);
		int health = opponent.currentHealth, clock = Game.gui.clock;
		// Your player creature takes the turn, so EndTurnPressed ends it and the clock runs on.
		Game.currentTurn.SetCreature(Player.playerYou.playerCreature);
		Game.StartCoroutine("EndTurnPressed", true);
		for (int i = 0; i < 100; i++) Engine.Frame();
		Assert.True(Game.gui.clock >= clock + 2);
		Assert.False(opponent.HasStatus(StatusEffect.Poisoned));
		Assert.Equal(health - 2 * 3, opponent.currentHealth);
	}

	[Fact]
	public void AKilledCreatureLeavesAndKillingThePlayerCreatureEndsTheGame()
	{
		Creature jellyfish = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		Creature dragon = Game.CreateCreature(CreatureSpecies.Dragon, Free(opponent.tileCoord), Game.currentGame.player1);
		// Left with 1 health so the sweep kills it.
		dragon.TakeDamage(dragon.currentHealth - 1, ElementType.Null, true);
		Cast(jellyfish, AbilityName.Radial_Sweep, ElementType.Astral, dragon);
		Assert.True(dragon == null);
		Assert.DoesNotContain(dragon, Game.creaturesTurnQueue);
		// The opponent's player creature is brought to 1 health, so this sweep ends the game in
		// your favour.
		opponent.TakeDamage(opponent.currentHealth - 1, ElementType.Null, true);
		Cast(jellyfish, AbilityName.Radial_Sweep, ElementType.Astral, opponent);
		Assert.Equal(Player.playerYou.accountID, Game.currentGame.playerWinnerID);
		Assert.Contains("Victory!", GameObject.Find("ResultsScreen/Panel/Win").GetComponent<UnityEngine.UI.Text>().text);
	}

	// Ends each of your turns until the clock has passed the tick.
	static void RunClockTo(int tick)
	{
		// Capped at 5000 frames so a clock that stops cannot hang the test.
		for (int i = 0; i < 5000 && Game.gui.clock < tick; i++)
		{
			// Your turn is ended only while it waits for an ability, is not automatic and no
			// EndTurnPressed is already running; other turns advance on frames alone.
			if (Game.turnPhase == TurnPhase.SelectAbility && !Game.currentTurn.isAutoTurn && Game.creaturesTurnQueue[0].player == Player.playerYou && !Game.endTurnPressedRunning)
			{
				Game.StartCoroutine("EndTurnPressed", true);
			}
			Engine.Frame();
		}
	}

	[Fact]
	public void AStatusFromAnAbilityIsTheOneItsTextNamesAndLastsTheTicksItGives()
	{
		Creature mine = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		int health = opponent.currentHealth, clock = Game.gui.clock;
		Cast(mine, AbilityName.Venom_Spit, ElementType.Fire, opponent);
		// Venom Spit with Fire poisons for 15 ticks from now.
		Assert.Equal(clock + 15, opponent.FindStatus(StatusEffect.Poisoned).endTick);
		Cast(mine, AbilityName.Enhanced_Vision, ElementType.Fire, mine);
		// Enhanced Vision raises the vision range to 9, and it is back at 6 once the status ends.
		Assert.Equal(9, mine.GetVisionRange());
		// 51 ticks outlast both statuses; the poison takes 15 health in all.
		RunClockTo(clock + 51);
		Assert.False(opponent.HasStatus(StatusEffect.Poisoned));
		Assert.Equal(health - 15, opponent.currentHealth);
		Assert.Equal(6, mine.GetVisionRange());
	}

	[Fact]
	public void HealthRulesChompHealsHalfTheDamageAndGoForTheThroatKillsBelowHalfHealth()
	{
		Creature mine = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		// Damaged first so the heal has room to show.
		mine.TakeDamage(20, ElementType.Null, true);
		int health = opponent.currentHealth;
		Cast(mine, AbilityName.Chomp, ElementType.Forest, opponent);
		// Heals half the damage dealt, rounded down: 17 dealt heals 8.
		Assert.Equal(mine.maxHealth - 20 + (health - opponent.currentHealth) / 2, mine.currentHealth);
		// Leaves the opponent at exactly half its maximum, 50 of 100 for example.
		opponent.TakeDamage(opponent.currentHealth - opponent.maxHealth / 2, ElementType.Null, true);
		Cast(mine, AbilityName.Go_For_The_Throat, ElementType.Forest, opponent);
		// At exactly half health the throat attack only damages; that leaves the opponent below
		// half, so the second cast kills.
		Assert.True(opponent.currentHealth > 0);
		Cast(mine, AbilityName.Go_For_The_Throat, ElementType.Forest, opponent);
		Assert.Equal(0, opponent.currentHealth);
	}

	[Fact]
	public void AnAreaAroundTheCasterSparesItAndTrampleGivesItsStatusInsteadOfDamage()
	{
		Creature mine = Beside(CreatureSpecies.Jellyfish);
		Creature opponent = Game.currentGame.player1.playerCreature;
		int health = opponent.currentHealth;
		// Both the caster's tile and the opponent's are targeted, yet only the opponent is hurt.
		Cast(AbilityName.Radial_Sweep, ElementType.Astral, Game.currentGame.GetTile(mine.tileCoord), Game.currentGame.GetTile(opponent.tileCoord));
		Assert.Equal(mine.maxHealth, mine.currentHealth);
		Assert.True(opponent.currentHealth < health);
		// Trample cast on the caster deals it no damage and stores the ability for the status.
		Cast(mine, AbilityName.Trample, ElementType.Earth, mine);
		Assert.Equal(mine.maxHealth, mine.currentHealth);
		Assert.True(mine.HasStatus(StatusEffect.Trample));
		Assert.Equal(AbilityName.Trample, mine.trampleAbility.abilityName);
	}

	static int Distance(TileCoord a, TileCoord b) { return Main.FindTileDistance(Game.currentGame.GetTile(a), Game.currentGame.GetTile(b)); }

	// The tile dir steps from at, or null past the board's edge.
	static Tile Step(Tile at, int dir)
	{
		// borderTilesRev maps a direction to the neighbour's coordinate; a null tile gives null as
		// well, so steps can be chained.
		return at != null && at.borderTilesRev.ContainsKey(dir) ? Game.currentGame.GetTile(at.borderTilesRev[dir]) : null;
	}

	[Fact]
	public void ShoveMovesTheTargetWithItsCasterButNotASteadfastOne()
	{
		Creature worm = Beside(CreatureSpecies.Worm);
		Creature opponent = Game.currentGame.player1.playerCreature;
		// The worm goes behind the opponent, facing three free land tiles.
		Tile start = Game.currentGame.GetTile(opponent.tileCoord);
		// The worm's own tile counts as open, as the worm moves off it.
		System.Func<Tile, bool> open = t => t != null && t.canLandOn && (t.creature == null || t.creature == worm);
		// The first direction d with the tile on side 5 - d free for the worm and three free land
		// tiles along d for the shove.
		int d = Enumerable.Range(0, 6).First(dir => open(Step(start, 5 - dir)) && open(Step(start, dir)) && open(Step(Step(start, dir), dir)) && open(Step(Step(Step(start, dir), dir), dir)));
		// The worm moves to that tile, next to the opponent.
		Step(start, 5 - d).addCreature(Game.currentGame.GetTile(worm.tileCoord).removeCreature(), true);
		TileCoord from = opponent.tileCoord, wormFrom = worm.tileCoord;
		Cast(worm, AbilityName.Shove, ElementType.Earth, opponent);
		// The shove carries both creatures three tiles and keeps them side by side.
		Assert.Equal(3, Distance(from, opponent.tileCoord));
		Assert.Equal(3, Distance(wormFrom, worm.tileCoord));
		Assert.Equal(1, Distance(worm.tileCoord, opponent.tileCoord));
		Assert.Same(opponent, Game.currentGame.GetTile(opponent.tileCoord).creature);
		// With Steadfast the same shove leaves the opponent in place.
		StatusEffects.AddCreatureStatus(opponent, StatusEffect.Steadfast);
		from = opponent.tileCoord;
		Cast(worm, AbilityName.Shove, ElementType.Earth, opponent);
		Assert.Equal(from, opponent.tileCoord);
	}

	[Fact]
	public void WildfireBurnsOutIntoDrylandsAndDownpourPutsItOutIntoWetland()
	{
		Creature bull = Beside(CreatureSpecies.Bull);
		// The two empty prairie tiles nearest the bull that are not unclaimed founts.
		List<Tile> grass = Game.currentGame.tileMap.Cast<Tile>().Where(t => t.terrainType == TerrainType.Prairie && t.creature == null && !t.HasStatus(FountState.Unclaimed_Fount)).OrderBy(t => Distance(t.tileCoord, bull.tileCoord)).Take(2).ToList();
		Cast(AbilityName.Wildfire, ElementType.Fire, grass[0]);
		Cast(AbilityName.Wildfire, ElementType.Fire, grass[1]);
		Assert.True(grass[0].HasStatus(FountState.Burning));
		// Downpour on the second burning tile puts it out and turns it to marsh.
		Cast(AbilityName.Downpour, ElementType.Water, grass[1]);
		Assert.False(grass[1].HasStatus(FountState.Burning));
		Assert.Equal(TerrainType.Marsh, grass[1].terrainType);
		// After 21 ticks the fire on the first tile has burnt out and left drylands.
		RunClockTo(Game.gui.clock + 21);
		Assert.Equal(TerrainType.Drylands, grass[0].terrainType);
		Assert.False(grass[0].HasStatus(FountState.Burning));
	}

	[Fact]
	public void FissionSplitsTheHealthInTwoAndFusionJoinsTheTwoAgain()
	{
		Creature golem = Beside(CreatureSpecies.Golem);
		// Ten below full, so the split shows in the current health.
		golem.TakeDamage(10, ElementType.Null, true);
		Tile free = Free(golem.tileCoord);
		Cast(AbilityName.Fission, ElementType.Desert, free);
		Creature twin = free.creature;
		Assert.Equal(CreatureSpecies.Golem, twin.creatureName);
		// The twin and the golem each end with 25 maximum and 20 health.
		Assert.Equal(new[] { 25, 20 }, new[] { twin.maxHealth, twin.currentHealth });
		Assert.Equal(new[] { 25, 20 }, new[] { golem.maxHealth, golem.currentHealth });
		Assert.Contains(twin, Game.creaturesTurnQueue);
		// Fusion aimed at the twin removes it and gives the golem back its maximum of 50.
		Cast(golem, AbilityName.Fusion, ElementType.Desert, twin);
		Assert.True(twin == null);
		Assert.Equal(new[] { 50, 45 }, new[] { golem.maxHealth, golem.currentHealth });
	}

	[Fact]
	public void ASummonCannotBeChosenWithoutEnoughEnergy()
	{
		GameSceneTests.OpenTutorial(100);
		LoadingScreen.loadingScreen.ResetTutorial();
		LoadingScreen.loadingScreen.currentStep = TutorialStep.End;
		// 19 in the first energy slot: below the Mole's cost but enough for the Hippogriff, as the
		// two asserts expect.
		Player.playerYou.energy[0] = 19;
		Game.abilityCurrent = new AbilityCast().SetAbility(AbilityName.Summon_Creature).WithTurn(Game.currentTurn);
		Game.currentTurn.HandleTurnPhase(TurnPhase.SelectEnergy);
		Assert.False(GameObject.Find("CanvasGame/Summon/Mole").GetComponent<UnityEngine.UI.Button>().interactable);
		Assert.True(GameObject.Find("CanvasGame/Summon/Hippogriff").GetComponent<UnityEngine.UI.Button>().interactable);
	}
}
