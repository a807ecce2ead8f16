using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game scene opened on the tutorial game, run in this process through the host.
public class GameSceneTests
{
	static StandIns server;

	static GameSceneTests()
	{
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => server?.Dispose();
	}

	// The program in this process, as a new user: register and log in, which opens the tutorial
	// game; the server stand-in runs until the next test opens its own.
	internal static void OpenTutorial(int frames)
	{
		server?.Dispose();
		server = new StandIns();
		GameGlobals.Game = null; // a new program has no game yet, not the board another test generated
		Program.Start(server.Url);
		foreach (string command in StandIns.Register("alice").Concat(StandIns.LogIn("alice")))
		{
			Program.Execute(command);
			Program.RunUntilIdle();
		}
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	[Fact]
	public void TheTutorialGameOpensWithBothPlayersOnTheirStartTiles()
	{
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		try { OpenTutorial(100); }
		finally { Console.SetError(stderr); }

		Assert.Equal("testscene", Engine.ActiveScene);
		GameBoard board = GameGlobals.Game.currentGame;
		Assert.Equal(board.fieldHeight * board.fieldWidth, board.tileHolder.transform.childCount);
		Assert.Equal(8, board.fountTiles.Count);
		Tile start1 = board.tileMap[board.fieldHeight / 2, board.fieldWidth / 8 + 1];
		Tile start2 = board.tileMap[board.fieldHeight / 2 - 1, board.fieldWidth * 7 / 8 - 2];
		Assert.Equal(CreatureSpecies.Opponent, start1.creature.creatureName);
		Assert.Equal(board.player1, start1.creature.player);
		Assert.Equal(CreatureSpecies.Player, start2.creature.creatureName);
		Assert.Equal(Player.playerYou, start2.creature.player);
		Assert.Equal(start2.vecCreaturePos, start2.creature.transform.position);
		Assert.Equal(start2.transform, board.tileHolder.transform.GetChild(start2.tileCoord.row * board.fieldWidth + start2.tileCoord.col));
		Assert.Equal(2, GameGlobals.Game.creaturesTurnQueue.Count);
		Transform queue = GameObject.Find("CanvasGame/Queue/Creatures").transform;
		Assert.Equal(GameGlobals.Game.creaturesTurnQueue.Select(c => c.queuePanel.transform), queue.Cast<Transform>());
		Assert.NotNull(GameObject.Find("CanvasGame/Timer"));
		Assert.DoesNotContain("Exception", errors.ToString());
	}

	[Fact]
	public void TheCameraPansWithTheRightButtonAndZoomsWithTheWheel()
	{
		OpenTutorial(100);
		Camera camera = LobbyManager.cam;
		float size = camera.orthographicSize;
		Input.SetAxis("Mouse ScrollWheel", -0.2f);
		Engine.Frame();
		Assert.True(camera.orthographicSize > size);
		Vector3 position = camera.transform.position;
		Input.mousePosition = new Vector3(800, 500);
		Input.SetMouseButton(1, true);
		Engine.Frame();
		Input.mousePosition = new Vector3(900, 500);
		Engine.Frame();
		Input.SetMouseButton(1, false);
		Assert.True(camera.transform.position.x < position.x);
	}
}
