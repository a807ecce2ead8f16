using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game scene opened on the tutorial game, run in this process through the host's scene and
// prefabs, with no server.
public class GameSceneTests
{
	// What the program has done when the menu opens the tutorial: the Login scene made the
	// database object, the loading overlay and the music player; the account is logged in; the
	// menu left its lobby overlay and built the tutorial game as MainMenuManager.StartTutorial does.
	internal static void OpenTutorial(int frames)
	{
		GameServerConfig.URLtoServer = "http://127.0.0.1:9/";
		Engine.Reset();
		Scenes.Register();
		Prefabs.Register();
		Engine.LoadScene("Login");
		Engine.Frame();
		SessionCredentials.username = "alice";
		SessionCredentials.password = "secret";
		Account.myAccount = new Account(7, "alice", DateTime.Now, new AccountSettings(7, true, true, true, false, Player.ParseCreatureAbilities(GameData.defaultCreatureAbilities), true));
		Lobby();

		LobbyManager.newGameTemp = new GameBoard();
		LobbyManager.newGameTemp.InitGame(true);
		LobbyManager.newGameTemp.playerWinnerID = 0;
		LobbyManager.newGameTemp.mapSeed = 5;
		LobbyManager.newGameTemp.versionID = GameData.versions.Count;
		LobbyManager.newGameTemp.turnList = new List<Turn>();
		LobbyManager.newGameTemp.id = -1;
		LobbyManager.newGameTemp.player1 = new Player(-1, 30f, 0, GameData.defaultCreatureAbilities);
		LobbyManager.newGameTemp.player1.id = -1;
		LobbyManager.newGameTemp.player1.playerName = "Opponent";
		LobbyManager.newGameTemp.player2 = new Player(Account.myAccount.accountID, 30f, 0, GameData.defaultCreatureAbilities);
		LobbyManager.newGameTemp.player2.id = -1;
		LobbyManager.newGameTemp.player2.playerName = Account.myAccount.username;

		Engine.LoadScene("testscene");
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	// The MainMenu's lobby overlay, kept across scenes: the bar (energies, menu, alerts, loading
	// icon) and the mouse text box, at the indices LobbyManager reads.
	static void Lobby()
	{
		GameObject holder = new GameObject("LobbyManagerHolder");
		UnityEngine.Object.DontDestroyOnLoad(holder);
		Transform lobby = Ui.Tagged("LobbyManager", "LobbyManager", holder.transform).transform;
		Transform bar = Ui.Obj("Bar", lobby).transform;
		Transform energies = Ui.Obj("Energies", bar).transform;
		for (int i = 0; i < 10; i++) Ui.Children(Ui.Obj("Energy" + i, energies).transform, "Amount:T", "Icon:I");
		Transform menu = Ui.Obj("Menu", bar).transform;
		Ui.Obj("Button", menu);
		Ui.Children(Ui.Hidden(Ui.Obj("Options", menu)).transform, "0", "1", "2", "3", "4", "5", "Version:T");
		Ui.Children(Ui.Obj("Alerts", bar).transform, "0", "Text:T", "2", "3", "4", "5");
		Ui.Obj("Loading", bar);
		Ui.Children(Ui.Obj("MouseTextBox", lobby).transform, "Title:T", "Text:T", "Icon:I");
		// Its alert poll, which needs the server, is not due while the test runs.
		lobby.gameObject.AddComponent<LobbyManager>().timeSinceUpdate = 1000f;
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
