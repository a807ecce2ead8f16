// The tutorial game that a first login opens, played through as a new user would.
using System.Linq;
using Xunit;

public class TutorialTests
{
	/// <summary>
	/// Box steps the tutorial's text box, and EndTurn is clicked on the game canvas's timer.
	/// </summary>
	const string Box = "click loading/TutorialBox/Box", EndTurn = "click CanvasGame/Timer";

	// The tutorial board is the map of seed 5: your creature starts at row 17, column 19, the
	// nearest fount is at row 19, column 19.
	static string Tile(int row, int col) { return "TileHolder/" + (row * 24 + col); }

	[Fact]
	public void AFirstLoginPlaysTheTutorialThroughAndTheNextLoginGoesToTheMenu()
	{
		using (StandIns s = new StandIns())
		using (StandIns.Host tam = new StandIns.Host(s.Url))
		{
			// One program stays running for the whole test, so the tutorial keeps its state
			// between the Show calls. Each Show returns the first of the two screens that Show
			// prints.
			string screen = tam.Show(StandIns.Register("tam").Concat(StandIns.LogIn("tam")).Concat(new[] { "wait 1" }).ToArray());
			Assert.Contains("[scene testscene]", screen);
			Assert.Contains("TutorialBox/Box/Text: Welcome", screen);
			Assert.Contains("Prompt: Select your creature", tam.Show(Box, Box, Box));
			// Tile numbers run row by row, 24 to a row: Tile(17, 19) is 17 * 24 + 19 = 427, the
			// player's creature.
			Assert.Contains("Box/Text: Your creature's information", tam.Show("click " + Tile(17, 19)));
			Assert.Contains("Prompt: Move to the nearest fount", tam.Show(Box, Box, Box, Box, Box));
			// The waits give the move time to finish before the screen is read.
			Assert.Contains("Box/Text: Great!", tam.Show("hover " + Tile(19, 19), "click CanvasGame/StepButtons/9", "click " + Tile(19, 19), "wait 3"));
			Assert.Contains("Prompt: Summon a Dragon", tam.Show(Box, Box, Box, Box));
			// The Dragon is placed at row 19, column 18, next to the fount that was just reached.
			Assert.Contains("Box/Text: Well done!", tam.Show("click CanvasGame/StepButtons/0", "click CanvasGame/Summon/Dragon", "hover " + Tile(19, 18), "click " + Tile(19, 18), "wait 3"));
			Assert.Contains("Prompt: End your turn", tam.Show(Box, Box, Box, Box, Box));
			Assert.Contains("Box/Text: Now that the turn is over", tam.Show(EndTurn, EndTurn, "wait 1"));
			screen = tam.Show(Box, "wait 2");
			Assert.Contains("Box/Text: It is now your Dragon's turn!", screen);
			Assert.Contains("ActiveInfo/Name: Dragon", screen);
			Assert.Contains("Prompt: Find and defeat the enemy", tam.Show(Box, Box, Box, Box, Box));
			// Each round ends up to six turns until the closing box appears. The loop first checks
			// the screen from the Dragon's turn.
			for (int turn = 0; turn < 6 && !screen.Contains("Box/Text: One more thing!"); turn++)
				screen = tam.Show(EndTurn, EndTurn, "wait 4");
			Assert.Contains("ActiveInfo/Name: tam", screen);
			// One more Box closes the last text box, so the tutorial's box is gone from the
			// screen.
			Assert.DoesNotContain("TutorialBox", tam.Show(Box));
			Assert.Contains("[scene MainMenu]", tam.Show("click " + StandIns.MenuBar + "/MenuButton", "click " + StandIns.MenuBar + "/Options/ExitButton"));
			// Exit from the menu goes to Login with the username kept, so only the password is
			// typed. This login is not the first one, so it opens MainMenu instead of the
			// tutorial.
			Assert.Contains("[scene MainMenu]", tam.Show("click " + StandIns.MenuBar + "/MenuButton", "click " + StandIns.MenuBar + "/Options/ExitButton", "type PasswordField secret", "click LoginButton", "wait 1"));
		}
	}

	[Fact]
	public void TheTutorialOpponentAttacksACreatureNextToIt()
	{
		GameSceneTests.OpenTutorial(100);
		Main game = GameGlobals.Game;
		LoadingScreen.loadingScreen.ResetTutorial();
		LoadingScreen.loadingScreen.currentStep = TutorialStep.End;
		Creature you = Player.playerYou.playerCreature, opponent = game.currentGame.player1.playerCreature;
		// The first border tile of the opponent's tile that can be landed on. The player's
		// creature is moved there so that the two stand side by side.
		Tile next = game.currentGame.GetTile(opponent.tileCoord).borderTiles.Keys.Select(t => game.currentGame.GetTile(t)).First(t => t.canLandOn);
		next.addCreature(game.currentGame.GetTile(you.tileCoord).removeCreature(), true);
		int health = you.currentHealth;
		// This runs for up to 600 frames until the health changes. Whenever the player's creature
		// is waiting to pick an ability and no end-turn is already running, its turn is ended so
		// the opponent can act.
		for (int i = 0; i < 600 && you.currentHealth == health; i++)
		{
			if (game.turnPhase == TurnPhase.SelectAbility && game.creaturesTurnQueue[0] == you && !game.endTurnPressedRunning) game.StartCoroutine("EndTurnPressed", true);
			UnityEngine.Engine.Frame();
		}
		// The hit costs the opponent's strength minus your armor. For example, strength 10 against
		// armor 3 takes 7 health.
		Assert.Equal(health - (opponent.GetStrength() - you.GetArmor()), you.currentHealth);
	}
}
