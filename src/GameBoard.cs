/*
 * Holds one match's board (players, timers, size and the hex tile grid) and builds that grid from
 * mapSeed. An Init method sets the field size and fresh grid and fount lists, which GenerateMap
 * then uses; the timer methods set who moves next and both deadlines from the loading screen's
 * server time, then start the database's AddGameTime coroutine with this board. GenerateMap draws
 * a land band shaped by ScatterTerrainNoise, mirrors it through the centre, trims sea rows,
 * creates tiles and neighbour tables, and retries until HasPathBetween links two inland points;
 * then it marks beaches and places mirrored founts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GameBoard {
	public int id;
	public Player player1;
	public Player player2;
	public int playerWinnerID;
	public int mapSeed;
	public int versionID;
	public List<Turn> turnList;
	public int accountUpNextID;
	public DateTime timeNextTurnExpire;
	public DateTime timeGameForfeit;
	/// <summary>
	/// Indexed [row, col]; rebuilt at the trimmed height during GenerateMap.
	/// </summary>
	public Tile[,] tileMap;
	/// <summary>
	/// firstRow to lastCol are scratch flags, overwritten for each cell while GenerateMap links
	/// neighbours.
	/// </summary>
	public bool firstRow;
	public bool lastRow;
	public bool firstCol;
	public bool lastCol;
	public List<GameObject> grid;
	public int fieldWidth;
	public int fieldHeight;
	/// <summary>
	/// Holds the four drawn fount tiles plus their mirrored partners after GenerateMap.
	/// </summary>
	public List<Tile> fountTiles;
	public GameObject tileHolder;
	public bool isQuickGame;

	public
	GameBoard InitGame(bool quickGame) {
		// Sets a 24 by 88 field and fresh grid and fount lists; GenerateMap adds to these lists,
		// so one of the Init methods has to run before it.
		grid = new List<GameObject>();
		fieldWidth = 24;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	void SetNextTurnTimers(int accountID) {
		accountUpNextID = accountID;
		// Both deadlines count from the loading screen's server time; a quick game gets 30 seconds
		// for the turn and 180 before forfeit.
		timeNextTurnExpire = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 30f : 86399.99f);
		timeGameForfeit = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 180d : 259199.99);
		// Started by name, so the Database component's AddGameTime receives this board as its one
		// argument, after the fields above are set.
		Database.dbObj.GetComponent<Database>().StartCoroutine("AddGameTime", this);
	}

	public
	GameBoard InitPlayfield(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = -89;
		fieldHeight = -85;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitDefault(bool quickGame) {
		// Same sizes and resets as InitGame.
		grid = new List<GameObject>();
		fieldWidth = 24;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitWide(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = -72;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitTall(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 78;
		fieldHeight = -14;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitSmall(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 35;
		fieldHeight = 10;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitCompact(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = -23;
		fieldHeight = 40;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitMedium(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 19;
		fieldHeight = 67;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	void SetTurnTimers(int accountID) {
		// Same steps as SetNextTurnTimers, with other second counts for each game kind.
		accountUpNextID = accountID;
		timeNextTurnExpire = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 1158 : 368);
		timeGameForfeit = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 1947 : 1975);
		Database.dbObj.GetComponent<Database>().StartCoroutine("AddGameTime", this);
	}

	public
	void SetLongTurnTimers(int accountID) {
		// Same steps as SetNextTurnTimers, with other second counts.
		accountUpNextID = accountID;
		timeNextTurnExpire = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 618 : 754);
		timeGameForfeit = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 647 : 415);
		Database.dbObj.GetComponent<Database>().StartCoroutine("AddGameTime", this);
	}

	public
	GameBoard InitStandard(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 24;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitOdd(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 118;
		fieldHeight = -82;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	void SetShortTurnTimers(int accountID) {
		// Same steps as SetNextTurnTimers, with other second counts.
		accountUpNextID = accountID;
		timeNextTurnExpire = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 1791 : 1163);
		timeGameForfeit = LoadingScreen.loadingScreen.serverTime.AddSeconds(this.isQuickGame ? 1300 : 143);
		Database.dbObj.GetComponent<Database>().StartCoroutine("AddGameTime", this);
	}

	public
	GameBoard InitSquare(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 48;
		fieldHeight = 48;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitNarrow(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 16;
		fieldHeight = -41;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitThin(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 3;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	GameBoard InitWideSmall(bool quickGame) {
		grid = new List<GameObject>();
		fieldWidth = 37;
		fieldHeight = 88;
		fountTiles = new List<Tile>();
		isQuickGame = quickGame;
		return this;
	}

	public
	Tile GetTile(TileCoord coord) {
		// Row is the first index; a coord outside the map throws.
		return tileMap[coord.row, coord.col];
	}

	public static
	int ValueOfMaxKey(Dictionary<int, int> values) {
		// Returns the value under the largest positive key: {1:5, 3:7, 2:9} gives 7. Keys of zero
		// or below are never chosen, so an empty or all non-positive dictionary gives 0.
		int value = 0;
		int maxKey = 0;
		foreach (int key in values.Keys) {
			if (key > maxKey) {
				value = values[key];
				maxKey = key;
			}
		}
		return value;
	}

	public
	int ValueOfMaxKeyUpToVersion(Dictionary<int, int> values) {
		// Same scan limited to keys no higher than versionID: with versionID 2 the dictionary
		// {1:5, 3:7, 2:9} gives 9.
		int value = 0;
		int maxKey = 0;
		foreach (int key in values.Keys) {
			if (key > maxKey && key <= this.versionID) {
				value = values[key];
				maxKey = key;
			}
		}
		return value;
	}

	public
	void ScatterTerrainNoise(int[] upper, int[] lower, int start, int range, int amount) {
		// raise chooses widening the band at the chosen spot (upper edge up, lower edge down) or
		// narrowing it; the next coin flip picks which edge.
		bool raise = UnityEngine.Random.value < 0.5f;
		// index lies in [start, start + range); start must be at least 1 because index - 1 is
		// written too.
		int index = (int)(UnityEngine.Random.value * range) + start;
		if (UnityEngine.Random.value < 0.5f) {
			if (raise) {
				upper[index] += amount - 2;
				upper[index - 1] += 2;
			}
			else {
				upper[index] -= amount - 2;
				upper[index - 1] -= 2;
			}
		}
		else if (raise) {
			lower[index] -= amount - 2;
			lower[index - 1] -= 2;
		}
		else {
			lower[index] += amount - 2;
			lower[index - 1] += 2;
		}
		// Each step takes one unit back at a random index from Length / 3 upward, so the array's
		// sum ends where it started and only the edge's shape changes.
		for (int step = 0; step < amount; step++) {
			if (UnityEngine.Random.value < 0.5f) {
				if (raise) {
					upper[(int)(upper.Length * UnityEngine.Random.value * 2f / 3f + upper.Length / 3)]--;
				}
				else {
					upper[(int)(upper.Length * UnityEngine.Random.value * 2f / 3f + upper.Length / 3)]++;
				}
			}
			else if (raise) {
				lower[(int)(lower.Length * UnityEngine.Random.value * 2f / 3f + lower.Length / 3)]++;
			}
			else {
				lower[(int)(lower.Length * UnityEngine.Random.value * 2f / 3f + lower.Length / 3)]--;
			}
		}
	}

	public
	bool HasPathBetween(Tile target, Tile current, List<Tile> visited) {
		// Depth-first search over borderTiles in which sea and null tiles act as walls. visited is
		// shared by the whole search, so each tile is entered at most once; pass a fresh list for
		// each query.
		if (current == null) {
			return false;
		}
		if (current.terrainType == TerrainType.Sea) {
			return false;
		}
		if (visited.Contains(current)) {
			return false;
		}
		visited.Add(current);
		if (current == target) {
			return true;
		}
		foreach (TileCoord coord in current.borderTiles.Keys) {
			if (HasPathBetween(target, this.GetTile(coord), visited)) {
				return true;
			}
		}
		return false;
	}

	public
	bool IsNullTile(Tile target, Tile current, List<Tile> visited) {
		// True only when current is null.
		return current == null;
	}

	public
	bool IsNullTile3(Tile target, Tile current, List<Tile> visited) {
		// Same check as IsNullTile.
		return current == null;
	}

	public
	bool IsNullTile2(Tile target, Tile current, List<Tile> visited) {
		// Same check as IsNullTile.
		return current == null;
	}

	public
	void GenerateMap() {
		// Seeding with mapSeed repeats the same random draws for the same seed, so the layout and
		// founts follow from it.
		UnityEngine.Random.seed = this.mapSeed;
		int originalHeight = this.fieldHeight;
		int[,] landMap = new int[this.fieldHeight, this.fieldWidth];
		List<Tile> visited = new List<Tile>();
		this.tileMap = new Tile[this.fieldHeight, this.fieldWidth];
		int rowOffset = -8;
		// Tests a path from near the left end of the middle row to near the right end of the row
		// below; the first test sees only null tiles, so the body runs at least once.
		while (!this.HasPathBetween(this.tileMap[this.fieldHeight / 2, this.fieldWidth / 8 + 1], this.tileMap[this.fieldHeight / 2 - 1, this.fieldWidth * 7 / 8 - 2], visited)) {
			// Each attempt starts from the untrimmed height, because the trimming below shrinks
			// fieldHeight.
			this.fieldHeight = originalHeight;
			landMap = new int[this.fieldHeight, this.fieldWidth];
			visited = new List<Tile>();
			// For width 24 each edge has 9 entries; from index 2 on they widen the band by one row
			// per column on each side.
			int[] upperEdge = new int[this.fieldWidth / 8 * 3];
			int[] lowerEdge = new int[this.fieldWidth / 8 * 3];
			int upperRow = this.fieldHeight / 2;
			int lowerRow = this.fieldHeight / 2;
			for (int k = 2; k < upperEdge.Length; k++) {
				upperEdge[k] = 1;
			}
			for (int k = 2; k < lowerEdge.Length; k++) {
				lowerEdge[k] = -1;
			}
			// Noise goes to the middle and last thirds of the edge arrays: four units once, two
			// units twice and one unit four times in each.
			for (int l = 0; l < 1; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length / 3, upperEdge.Length / 3, 4);
			}
			for (int l = 0; l < 1; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length * 2 / 3, upperEdge.Length / 3, 4);
			}
			for (int l = 0; l < 2; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length / 3, upperEdge.Length / 3, 2);
			}
			for (int l = 0; l < 2; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length * 2 / 3, upperEdge.Length / 3, 2);
			}
			for (int l = 0; l < 4; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length / 3, upperEdge.Length / 3, 1);
			}
			for (int l = 0; l < 4; l++) {
				this.ScatterTerrainNoise(upperEdge, lowerEdge, upperEdge.Length * 2 / 3, upperEdge.Length / 3, 1);
			}
			// With 9 edge entries this fills columns 2 to 10; each column adds its edge steps to
			// the running rows and fills rows lowerRow to upperRow - 1 with 1 or 2.
			for (int l = upperEdge.Length / 3; l < upperEdge.Length / 3 * 4; l++) {
				lowerRow += lowerEdge[l - upperEdge.Length / 3];
				upperRow += upperEdge[l - upperEdge.Length / 3];
				for (int row = lowerRow; row < upperRow; row++) {
					landMap[row, l - 1] = (int)(UnityEngine.Random.value * 2f) + 1;
				}
			}
			// Since the noise keeps the edge sums, the band ends 2 * (Length - 2) rows high, 14
			// for width 24; that many land cells go in column fieldWidth / 2 - 1 from row (2 *
			// lowerRow + fieldHeight - upperRow) / 3, which is 37 for height 88.
			for (int l = 0; l < upperRow - lowerRow; l++) {
				landMap[(lowerRow * 2 + this.fieldHeight - upperRow) / 3 + l, this.fieldWidth / 2 - 1] = (int)(UnityEngine.Random.value * 2f) + 1;
			}
			// Gives each cell and its 180-degree partner the larger of their values, so the land
			// is point-symmetric about the centre.
			for (int col = 0; col < this.fieldWidth; col++) {
				for (int row = 0; row < this.fieldHeight; row++) {
					if (landMap[this.fieldHeight - 1 - row, this.fieldWidth - 1 - col] < landMap[row, col]) {
						landMap[this.fieldHeight - 1 - row, this.fieldWidth - 1 - col] = landMap[row, col];
					}
				}
			}
			rowOffset = -8;
			// Counts rows from the top down to the first holding land, that row included; setting
			// row to 0 ends the loop after it. Each count drops two rows, and the -8 start with 16
			// added back leaves 7 sea rows beyond the land on both sides: land on rows 37 to 50 of
			// 88 gives a count of 38, height 28 and rowOffset 30.
			for (int row = this.fieldHeight - 1; row > 0; row--) {
				for (int col = 0; col < this.fieldWidth; col++) {
					if (landMap[row, col] != 0) {
						row = 0;
					}
				}
				rowOffset++;
				this.fieldHeight -= 2;
			}
			this.fieldHeight += 16;
			this.tileMap = new Tile[this.fieldHeight, this.fieldWidth];
			this.tileHolder = GameObject.Find("TileHolder");
			// Tiles left from an earlier attempt are destroyed before the new ones are made.
			foreach (Transform child in this.tileHolder.transform) {
				UnityEngine.Object.Destroy(child.gameObject);
			}
			for (int row = 0; row < this.fieldHeight; row++) {
				for (int col = 0; col < this.fieldWidth; col++) {
					this.tileMap[row, col] = (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<GameObject>("Sprite/Terrain/ter_fab_terrain")) as GameObject).GetComponent<Tile>();
					this.tileMap[row, col].transform.parent = this.tileHolder.transform;
				}
			}
			for (int row = 0; row < this.fieldHeight; row++) {
				for (int col = 0; col < this.fieldWidth; col++) {
					// borderTiles maps a neighbour to its direction number and borderTilesRev maps
					// back; 2 and 3 lie on the same row, 0 and 1 on the next row, 4 and 5 on the
					// previous one.
					this.tileMap[row, col].borderTiles = new Dictionary<TileCoord, int>();
					this.tileMap[row, col].borderTilesRev = new Dictionary<int, TileCoord>();
					this.firstRow = (row == 0);
					this.lastRow = (row == this.fieldHeight - 1);
					this.firstCol = (col == 0);
					this.lastCol = (col == this.fieldWidth - 1);
					if (!this.firstCol) {
						this.tileMap[row, col].borderTilesRev[2] = new TileCoord(row, col - 1);
						this.tileMap[row, col].borderTiles[new TileCoord(row, col - 1)] = 2;
					}
					if (!this.lastCol) {
						this.tileMap[row, col].borderTilesRev[3] = new TileCoord(row, col + 1);
						this.tileMap[row, col].borderTiles[new TileCoord(row, col + 1)] = 3;
					}
					// Rows are offset: an even row's neighbours in adjacent rows sit at col and
					// col + 1, an odd row's at col - 1 and col.
					if (row % 2 == 0) {
						if (!this.lastRow) {
							this.tileMap[row, col].borderTilesRev[0] = new TileCoord(row + 1, col);
							this.tileMap[row, col].borderTiles[new TileCoord(row + 1, col)] = 0;
							if (!this.lastCol) {
								this.tileMap[row, col].borderTilesRev[1] = new TileCoord(row + 1, col + 1);
								this.tileMap[row, col].borderTiles[new TileCoord(row + 1, col + 1)] = 1;
							}
						}
						if (!this.firstRow) {
							this.tileMap[row, col].borderTilesRev[4] = new TileCoord(row - 1, col);
							this.tileMap[row, col].borderTiles[new TileCoord(row - 1, col)] = 4;
							if (!this.lastCol) {
								this.tileMap[row, col].borderTilesRev[5] = new TileCoord(row - 1, col + 1);
								this.tileMap[row, col].borderTiles[new TileCoord(row - 1, col + 1)] = 5;
							}
						}
					}
					else {
						if (!this.lastRow) {
							if (!this.firstCol) {
								this.tileMap[row, col].borderTilesRev[0] = new TileCoord(row + 1, col - 1);
								this.tileMap[row, col].borderTiles[new TileCoord(row + 1, col - 1)] = 0;
							}
							this.tileMap[row, col].borderTilesRev[1] = new TileCoord(row + 1, col);
							this.tileMap[row, col].borderTiles[new TileCoord(row + 1, col)] = 1;
						}
						if (!this.firstRow) {
							if (!this.firstCol) {
								this.tileMap[row, col].borderTilesRev[4] = new TileCoord(row - 1, col - 1);
								this.tileMap[row, col].borderTiles[new TileCoord(row - 1, col - 1)] = 4;
							}
							this.tileMap[row, col].borderTilesRev[5] = new TileCoord(row - 1, col);
							this.tileMap[row, col].borderTiles[new TileCoord(row - 1, col)] = 5;
						}
					}
				}
			}
			TerrainType terrainType = TerrainType.Plain;
			Transform gridHolder = GameObject.Find("GridHolder").transform;
			foreach (Transform child in gridHolder.transform) {
				UnityEngine.Object.Destroy(child.gameObject);
			}
			this.grid.Clear();
			for (int row = 0; row < this.fieldHeight; row++) {
				for (int col = 0; col < this.fieldWidth; col++) {
					// Reads the trimmed window of landMap; any value other than 0, 1 or 2 keeps
					// the type chosen for the previous cell.
					switch (landMap[row + rowOffset, col]) {
					case 0:
						terrainType = TerrainType.Sea;
						break;
					case 1:
						terrainType = TerrainType.Plain;
						break;
					case 2:
						terrainType = TerrainType.Prairie;
						break;
					}
					this.tileMap[row, col].Init(terrainType, row, col, true);
					// One grid overlay cell per 3 columns and 6 rows, shown or hidden by
					// LobbyManager.gridActive.
					if (col % 3 == 0 && row % 6 == 0) {
						GameObject gridCell = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<GameObject>("Sprite/Gui/gui_fab_grid"), this.tileMap[row, col].transform.position + GameGlobals.Game.vecGUIPos * 2f + new Vector3(4.5f, 7.5f), Quaternion.identity) as GameObject;
						gridCell.transform.parent = gridHolder;
						gridCell.SetActive(LobbyManager.gridActive);
						this.grid.Add(gridCell);
					}
				}
			}
		}
		// Only the left half is scanned; each beach is copied to its mirrored tile, and a tile
		// enters shoreTiles once for every sea neighbour, which weights the fount draw toward it.
		List<Tile> shoreTiles = new List<Tile>();
		for (int row = 0; row < this.fieldHeight; row++) {
			for (int col = 0; col < this.fieldWidth / 2; col++) {
				if (this.tileMap[row, col].terrainType != TerrainType.Sea) {
					foreach (TileCoord coord in this.tileMap[row, col].borderTiles.Keys) {
						if (this.GetTile(coord).terrainType == TerrainType.Sea) {
							shoreTiles.Add(this.tileMap[row, col]);
							this.tileMap[row, col].ChangeTileTerrain(TerrainType.Beach, true, true);
							this.tileMap[this.fieldHeight - 1 - row, this.fieldWidth - 1 - col].ChangeTileTerrain(TerrainType.Beach, true, true);
						}
					}
				}
			}
		}
		// Draws shore tiles until four founts lie at least 4 apart; a repeated draw has distance 0
		// and is refused.
		while (this.fountTiles.Count < 4) {
			int index = UnityEngine.Random.Range(0, shoreTiles.Count - 1);
			bool tooClose = false;
			foreach (Tile tile in this.fountTiles) {
				if (Main.FindTileDistance(tile, shoreTiles[index]) < 4) {
					tooClose = true;
					break;
				}
			}
			if (!tooClose) {
				this.fountTiles.Add(shoreTiles[index]);
			}
		}
		// Adds the mirrored partner of each drawn fount that is not already listed.
		for (int row = 0; row < this.fieldHeight; row++) {
			for (int col = 0; col < this.fieldWidth; col++) {
				if (this.fountTiles.Contains(this.tileMap[row, col]) && !this.fountTiles.Contains(this.tileMap[this.fieldHeight - 1 - row, this.fieldWidth - 1 - col])) {
					this.fountTiles.Add(this.tileMap[this.fieldHeight - 1 - row, this.fieldWidth - 1 - col]);
				}
			}
		}
		foreach (Tile fountTile in this.fountTiles) {
			// Every fount, mirrored ones included, gets the unclaimed fount status.
			StatusEffects.AddTileStatus(fountTile.tileCoord, FountState.Unclaimed_Fount, int.MinValue, 0, 0);
		}
	}
}
