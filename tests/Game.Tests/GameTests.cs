// Tests of the game's jobs between two users, each a program running against one server stand-in;
// the map seed is fixed, so the tiles are known from the same board made here.
using System;
using Xunit;

public class GameTests
{
	const string Poll = "wait 11", MatchOk = "click " + StandIns.Alerts + "/MatchFoundButton", EndTurn = "click CanvasGame/Timer";
	const string Movement = "click CanvasGame/StepButtons/9", Ghost = "click CanvasGame/Queue/GhostButton";
	static readonly string[] Exit = { "click " + StandIns.MenuBar + "/MenuButton", "click " + StandIns.MenuBar + "/Options/ExitButton" };
	static readonly GameBoard board = MapTests.Generate(5);

	// amy searches first, so she is player 1 and bob, player 2, acts first.
	internal static void Open(StandIns s, StandIns.Host amy, StandIns.Host bob)
	{
		amy.Show(StandIns.Enter("amy"));
		bob.Show(StandIns.Enter("bob"));
		amy.Show("click QuickMatch");
		bob.Show("click QuickMatch", Poll);
		amy.Show(Poll, MatchOk);
		bob.Show(Poll, MatchOk);
		amy.Show("click journal/opponents/1");
	}

	static string Tile(int row, int col) { return "TileHolder/" + (row * board.fieldWidth + col); }
	static string AmyStart { get { return Tile(board.fieldHeight / 2, board.fieldWidth / 8 + 1); } }
	static string BobStart { get { return Tile(board.fieldHeight / 2 - 1, board.fieldWidth * 7 / 8 - 2); } }
	// Two tiles west of bob's start: a Plain then a Prairie step, 5 movement points.
	static string BobTarget { get { return Tile(board.fieldHeight / 2 - 1, board.fieldWidth * 7 / 8 - 4); } }
	static string[] MoveBob { get { return new[] { "hover " + BobTarget, Movement, "click " + BobTarget, "wait 2" }; } }

	[Fact]
	public void OpeningAGameShowsTheSameBoardAndOnYourTurnTheStepsAndTilesYouPointAt()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			Open(s, amy, bob);
			string waiting = amy.Show("hover " + AmyStart);
			string playing = bob.Show("click journal/opponents/1", "hover " + AmyStart);
			Assert.Contains("HoveredInfo/Name: amy", waiting);
			Assert.Contains("HoveredInfo/Terrain: " + board.tileMap[board.fieldHeight / 2, board.fieldWidth / 8 + 1].terrainType, playing);
			Assert.Contains("Timer/EnemyTurn: Opponent's turn", waiting);
			Assert.Contains("ActiveInfo/Name: bob", playing);
			Assert.Contains("StepButtons/gui_pnl_stepbutton(Clone)/Name: Movement", playing);
			Assert.Contains("Timer/Time: ", playing);
			Assert.Contains("ClickedInfo/Name: bob", bob.Show("click " + BobStart));
		}
	}

	[Fact]
	public void AMoveAndAnEndedTurnAreReplayedOnTheOpponentsBoard()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			string moved = bob.Show(MoveBob);
			Assert.Contains("ActiveInfo/Terrain: Prairie", moved);
			Assert.Contains("Timer/Delays/Row1: Movement: 5", moved);
			Assert.Contains("Timer/EnemyTurn: Opponent's turn", bob.Show(EndTurn, EndTurn, "wait 2"));
			string replayed = amy.Show("wait 3");
			Assert.Contains("ActiveInfo/Name: amy", replayed);
			Assert.Contains("Creatures/gui_pnl_creaturequeue(Clone)/Ticks: 8", replayed);
		}
	}

	// Reopening replays every saved turn, one with no action too, and your turn that follows goes
	// on with the time it has left (bob's bank is spent by then).
	[Fact]
	public void ATurnRunOutOfTimeEndsAndReopeningTheGameReplaysIt()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			bob.Show(MoveBob);
			Assert.Contains("Timer/EnemyTurn: Opponent's turn", bob.Show("wait 65"));
			Assert.Contains("Timer/EnemyTurn: Opponent's turn", amy.Show("wait 140"));
			bob.Show(Exit);
			string reopened = bob.Show("click journal/opponents/1", "wait 1", "hover " + BobTarget);
			Assert.Contains("HoveredInfo/Name: bob", reopened);
			Assert.Contains("Timer/Time: ", reopened);
		}
	}

	[Fact]
	public void GhostMovesWhileTheOpponentActsAreUndoneWhenGhostModeEnds()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			Open(s, amy, bob);
			string target = Tile(board.fieldHeight / 2, board.fieldWidth / 8 + 3);
			string tried = amy.Show(Ghost, "hover " + AmyStart, "rclick", "hover " + target, Movement, "click " + target, "wait 2", "hover " + target);
			Assert.Contains("HoveredInfo/Name: amy", tried);
			string undone = amy.Show(Ghost, "hover " + AmyStart);
			Assert.Contains("HoveredInfo/Name: amy", undone);
			Assert.DoesNotContain("HoveredInfo/Name: amy", amy.Show("hover " + target));
		}
	}

	[Fact]
	public void PassingTheForfeitTimeEndsTheGameForBoth()
	{
		using (StandIns s = new StandIns(mapSeed: 5))
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			Open(s, amy, bob);
			bob.Show("click journal/opponents/1");
			bob.Show(MoveBob);
			bob.Show(EndTurn, EndTurn, "wait 2");
			amy.Show(Exit);
			Assert.Contains("ResultsScreen/Panel/Win: Victory!", bob.Show("wait 200"));
			// The game's winner is recorded: amy's list, then the game she opens, show it lost before
			// her own clock has passed the forfeit time.
			Assert.Contains("vs. bob - Defeat... (out of time)", amy.Show("click journal/Refresh"));
			Assert.Contains("ResultsScreen/Panel/Lose: Defeat", amy.Show("click journal/opponents/1", "wait 1"));
		}
	}
}
