using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
	// Both players' clients build the board from the game's seed alone.
	internal static GameBoard Generate(int seed)
	{
		Engine.Reset();
		Prefabs.Register();
		new GameObject("TileHolder");
		new GameObject("GridHolder");
		GameObject camera = new GameObject("Main Camera");
		camera.SetActive(false);
		GameGlobals.Game = camera.AddComponent<Main>();
		GameGlobals.Game.gui = camera.AddComponent<GuiHelper>();
		GameGlobals.Game.tileStatusFullList = new List<FountStatus>();
		GameBoard board = new GameBoard().InitGame(false);
		board.mapSeed = seed;
		GameGlobals.Game.currentGame = board;
		board.GenerateMap();
		return board;
	}

	static string Describe(GameBoard board)
	{
		string text = board.fieldHeight + "x" + board.fieldWidth + ":";
		foreach (Tile tile in board.tileMap)
			text += (int)tile.terrainType + (tile.GetFountStatus() != null ? "F" : "") + ",";
		return text;
	}

	[Fact]
	public void OneSeedGivesOneMapWithTheStartTilesJoinedByLand()
	{
		GameBoard first = Generate(1234);
		string map = Describe(first);
		Assert.True(first.HasPathBetween(first.tileMap[first.fieldHeight / 2, first.fieldWidth / 8 + 1], first.tileMap[first.fieldHeight / 2 - 1, first.fieldWidth * 7 / 8 - 2], new List<Tile>()));
		Assert.Equal(8, first.fountTiles.Count);

		Assert.Equal(map, Describe(Generate(1234)));
		Assert.NotEqual(map, Describe(Generate(99)));

		// The tutorial's seed fails its first try: the map made again keeps only its own grid cells.
		GameBoard again = Generate(5);
		Engine.Frame();
		Assert.DoesNotContain(again.grid, g => g == null);
	}
}
