/*
 * A MonoBehaviour for one map hex tile. Init places the tile on a staggered grid and sets its
 * movement cost and flags from the terrain. It also scatters decoration children through
 * AddNature, which spaces them against both this tile's and its neighbours' stored positions, so
 * borderTiles must be filled before any terrain that adds decorations is set. The Unity mouse
 * callbacks write the clicked and hovered tile into the shared GameGlobals.Game state and move the
 * current turn between movement-drag and ability-targeting phases; CheckTargetedTiles builds the
 * targeted tile set. MakeVisible and MakeInvisible apply fog to the tile, its status particles and
 * its creature.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Tile : MonoBehaviour
{
	/// <summary>
	/// Tile that last ran SetToTileHovered; OnMouseOver compares against it so hover work runs once
	/// per newly entered tile, and OnMouseUp reads it as the drag destination.
	/// </summary>
	public static Tile lastFrameHover = null;

	public string terrainName;
	public TerrainType terrainType;
	public int terrainCost;
	public bool canLandOn;
	public bool canFlyOver;
	public bool canTunnelUnder;
	/// <summary>
	/// Keyed by neighbour coordinate; borderTilesRev is its inverse, keyed by direction index, and
	/// CheckTargetedTiles treats 5 - d as the direction opposite d.
	/// </summary>
	public Dictionary<TileCoord, int> borderTiles;
	public Dictionary<int, TileCoord> borderTilesRev;
	/// <summary>
	/// Same x and y as the tile's own position, but z is row * 3 instead of the tile's fixed 200,
	/// so creatures and indicators on higher rows get larger depth.
	/// </summary>
	public Vector3 vecCreaturePos;
	public TileCoord tileCoord;
	public Creature creatureGhostHolder;
	public static bool meshdone = false;

	// FIELDS
	public List<FountStatus> tileStatusList;
	/// <summary>
	/// Init resets this to int.MinValue on every terrain change.
	/// </summary>
	public int galeDir;
	/// <summary>
	/// Only changed outside ghost mode, by MakeVisible and MakeInvisible.
	/// </summary>
	public bool currentlyVisible;
	public List<TileCoord> railroadBorders;
	/// <summary>
	/// World positions of the decorations already placed on this tile, one list per kind; AddNature
	/// reads them here and on neighbouring tiles to keep new pieces apart.
	/// </summary>
	public List<Vector3> treeVecs;
	public List<Vector3> puddleVecs;
	public List<Vector3> grassVecs;
	public List<Vector3> mountainVecs;
	
	//CREATURE
	public Creature creature;

	/// <summary>
	/// Odd rows shift left by half a tile width: row 1, col 2 gives x = 12 - 3 = 9, y = 3; row 2,
	/// col 2 gives x = 12, y = 6.
	/// </summary>
	public Tile Init(TerrainType newTerrainType, int row, int col, bool changeTerrain = true)
	{
		transform.position = new Vector3(col * 6 - ((row % 2) == 0 ? 0 : 3), row * 3, 200);
		transform.localRotation = Quaternion.identity;
		if (changeTerrain)
		{
			// When changeTerrain is false the current tile sprite is left as it is;
			// ChangeTileTerrain passes its changeSprites flag here.
			Main.ChangeSprite(gameObject, "Terrain/ter_spr_" + newTerrainType.ToString().ToLower());
		}
		// All three flags restart as true on each call; only Sea clears any of them below, and
		// canFlyOver stays true for every terrain.
		canLandOn = true;
		canFlyOver = true;
		canTunnelUnder = true;
		currentlyVisible = false;
		vecCreaturePos = new Vector3(col * 6 - ((row % 2) == 0 ? 0 : 3), row * 3, row * 3);
		tileCoord = new TileCoord(row, col);
		// Every Init, terrain changes included, starts with empty status and decoration lists.
		tileStatusList = new List<FountStatus>();
		treeVecs = new List<Vector3>();
		puddleVecs = new List<Vector3>();
		grassVecs = new List<Vector3>();
		mountainVecs = new List<Vector3>();
		terrainName = Enum.GetName(typeof(TerrainType), (int)newTerrainType);
		galeDir = int.MinValue;

		// terrainType still holds the previous terrain here, because it is only overwritten after
		// the switch, so the Marsh, Swamp, Snowfield and Taiga branches can restyle the children
		// already present instead of scattering new ones.
		switch (newTerrainType)
		{
			case TerrainType.Sea:
				terrainCost = 99;
				canTunnelUnder = false;
				canLandOn = false;
				break;
			case TerrainType.Beach:
				terrainCost = 2;
				break;
			case TerrainType.Plain:
				terrainCost = 2;
				break;
			case TerrainType.Prairie:
				terrainCost = 3;
				break;
			case TerrainType.Mountain:
				terrainCost = 2;
				AddNature("mountain");
				break;
			case TerrainType.Marsh:
				terrainCost = 3;
				if (terrainType == TerrainType.Prairie)
				{
					foreach (Transform t in transform)
					{
						// The last character of each child's current sprite name is reused as the
						// variant suffix, so a child whose sprite name ends in 2 becomes
						// nat_spr_marshgrass2.
						Main.ChangeSprite(t.gameObject, "Terrain/nat_spr_marshgrass" + t.gameObject.GetComponent<SpriteRenderer>().sprite.name[t.gameObject.GetComponent<SpriteRenderer>().sprite.name.Length - 1]);
					}
				}
				AddNature("marshpuddle");
				break;
			case TerrainType.Drylands:
				terrainCost = 2;
				break;
			case TerrainType.Forest:
				terrainCost = 3;
				AddNature("foresttree");
				break;
			case TerrainType.Swamp:
				terrainCost = 4;
				if (terrainType == TerrainType.Forest)
				{
					foreach (Transform t in transform)
					{
						Main.ChangeSprite(t.gameObject, "Terrain/nat_spr_swamptree" + t.gameObject.GetComponent<SpriteRenderer>().sprite.name[t.gameObject.GetComponent<SpriteRenderer>().sprite.name.Length - 1]);
					}
					// Coming from Forest, the trees are restyled and puddles are added; from any
					// other terrain, every child becomes swamppuddle1 and fresh trees are
					// scattered.
					AddNature("swamppuddle");
				}
				else
				{
					foreach (Transform t in transform)
					{
						Main.ChangeSprite(t.gameObject, "Terrain/nat_spr_swamppuddle1");
					}
					AddNature("swamptree");
				}
				break;
			case TerrainType.Snowfield:
				terrainCost = 3;
				if (terrainType == TerrainType.Prairie)
				{
					foreach (Transform t in transform)
					{
						Main.ChangeSprite(t.gameObject, "Terrain/nat_spr_snowfieldgrass" + t.gameObject.GetComponent<SpriteRenderer>().sprite.name[t.gameObject.GetComponent<SpriteRenderer>().sprite.name.Length - 1]);
					}
				}
				break;
			case TerrainType.Glacier:
				terrainCost = 4;
				break;
			case TerrainType.Taiga:
				terrainCost = 4;
				if (terrainType == TerrainType.Forest)
				{
					foreach (Transform t in transform)
					{
						Main.ChangeSprite(t.gameObject, "Terrain/nat_spr_snowtree" + t.gameObject.GetComponent<SpriteRenderer>().sprite.name[t.gameObject.GetComponent<SpriteRenderer>().sprite.name.Length - 1]);
					}
				}
				else
				{
					// Only a tile that was not Forest gets new snow trees; former forest trees are
					// restyled above.
					AddNature("snowtree");
				}
				break;
		}

		// Assigned last on purpose; see the note on the switch.
		terrainType = newTerrainType;

		
		return this;
	}

	

	/// <summary>
	/// Rejection sampling: for each of numNatures pieces, draw a random point in an ellipse around
	/// vecCreaturePos (x radius 3, y radius 2, or 2.4 by 1.6 for mountains) and redraw until it is
	/// at least natDistMin from every same-kind point on this tile and its neighbours. An
	/// unrecognised name leaves numNatures at 0 and places nothing.
	/// </summary>
	public void AddNature(string newNatName)
	{
		int numNatures = 0;
		int numNatVariants = 0;
		float natDistMin = 0;
		bool changeParentPos = false;

		// For a known name this is replaced by a reference to one of the tile's own lists, so the
		// Add at the end of the loop records into treeVecs, puddleVecs and the others directly.
		List<Vector3> natList = new List<Vector3>();
		List<Vector3> neighborNatList = new List<Vector3>();

		switch (newNatName)
		{
			case "foresttree":
			case "snowtree":
			case "swamptree":
				natList = treeVecs;
				numNatures = 11;
				numNatVariants = 6;
				natDistMin = 1.1f;
				break;
			case "prairiegrass":
				natList = grassVecs;
				numNatures = 11;
				numNatVariants = 2;
				natDistMin = 1.1f;
				break;
			case "marshpuddle":
			case "swamppuddle":
				natList = puddleVecs;
				numNatures = 14;
				numNatVariants = 1;
				natDistMin = 0.5f;
				changeParentPos = true;
				break;
			case "mountain":
				natList = mountainVecs;
				numNatures = 6;
				numNatVariants = 4;
				natDistMin = 1.5f;
				break;
		}

		Vector2 natVector2 = new Vector2();
		Vector3 natVector3 = new Vector3();
		for (int i = 0; i < numNatures; i++)
		{
			bool restartLoop = true;
			while (restartLoop)
			{
				restartLoop = false;
				natVector2 = UnityEngine.Random.insideUnitCircle * 2;
				if (newNatName == "mountain")
				{
					natVector2 *= 0.8f;
				}
				// The y offset is copied into z so pieces lower on the tile get a smaller z, like
				// creatures: a draw of (0.5, -1) around (9, 3, 3) lands at (9.75, 2, 2).
				natVector3 = new Vector3(natVector2.x * 1.5f, natVector2.y, natVector2.y) + vecCreaturePos;
				foreach (Vector3 v in natList)
				{
					if (Vector3.Distance(natVector3, v) < natDistMin)
					{
						restartLoop = true;
						break;
					}
				}
				// Every neighbour coordinate must resolve through GetTile, since its list of the
				// same kind is read without a null check.
				foreach (TileCoord c in borderTiles.Keys)
				{
					if (!restartLoop)
					{
						switch (newNatName)
						{
							case "foresttree":
							case "snowtree":
							case "swamptree":
								neighborNatList = GameGlobals.Game.currentGame.GetTile(c).treeVecs;
								break;
							case "prairiegrass":
								neighborNatList = GameGlobals.Game.currentGame.GetTile(c).grassVecs;
								break;
							case "marshpuddle":
							case "swamppuddle":
								neighborNatList = GameGlobals.Game.currentGame.GetTile(c).puddleVecs;
								break;
							case "mountain":
								neighborNatList = GameGlobals.Game.currentGame.GetTile(c).mountainVecs;
								break;
						}
						foreach (Vector3 v in neighborNatList)
						{
							if (Vector3.Distance(natVector3, v) < natDistMin)
							{
								restartLoop = true;
								break;
							}
						}
					}
				}
			}

			// Random.Range with int bounds excludes the upper bound, so the variant runs from 1 to
			// numNatVariants. Puddles are spawned shifted by vecGUIPos, but the unshifted point is
			// what gets recorded for spacing.
			GameObject natObject = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Terrain/nat_fab_" + newNatName + UnityEngine.Random.Range(1, numNatVariants + 1)), natVector3 - (changeParentPos ? GameGlobals.Game.vecGUIPos : Vector3.zero), Quaternion.identity);
			natObject.transform.parent = transform;
			natList.Add(natVector3);
		}
	}

	/// <summary>
	/// changeTerrain decides whether existing children are destroyed, while changeSprites is passed
	/// on as Init's sprite flag. When the new terrain is Swamp, marsh puddle clones are kept
	/// (puddles only have variant 1), and Init restyles them.
	/// </summary>
	public void ChangeTileTerrain(TerrainType newTerrainType, bool changeTerrain = true, bool changeSprites = true)
	{
		if (changeTerrain)
		{
			foreach (Transform child in transform)
			{
				if (newTerrainType != TerrainType.Swamp || !child.name.Equals("nat_fab_marshpuddle1(Clone)"))
				{
					Destroy(child.gameObject);
				}
			}
		}
		Init(newTerrainType, tileCoord.row, tileCoord.col, changeSprites);

		if (newTerrainType == TerrainType.Drylands)
		{
			StatusEffects.RemoveTileStatusOfType(this, FountState.Burning);
		}
	}

	/// <summary>
	/// Links both directions (tile to creature, creature to coordinate) but does not clear any tile
	/// the creature stood on before. instantSet snaps the creature to vecCreaturePos and drops its
	/// queued move animations.
	/// </summary>
	public void addCreature(Creature newCreature, bool instantSet = false)
	{
		creature = newCreature;
		newCreature.tileCoord = tileCoord;

		if (instantSet)
		{
			newCreature.transform.position = vecCreaturePos;
			newCreature.moveQueue = new Queue<MoveAnimation>();
		}
	}

	/// <summary>
	/// Requires a creature on the tile; the creature is given (-5, -5) as an off-board coordinate
	/// before the link is cleared.
	/// </summary>
	public Creature removeCreature()
	{
		Creature returnCreature = creature;
		creature.tileCoord = new TileCoord(-5, -5);
		creature = null;
		return returnCreature;
	}

	/* MOUSE BEHAVIOR */

	void OnMouseUpAsButton()
	{
		// Ignored over UI, on a tile outside tilesTargetable, or when nothing is targeted. A
		// Mirage target set that is too small is emptied in CheckTargetedTiles, so it is rejected
		// here. In SelectTargetOrigin the first targeted tile becomes the ability's origin, even
		// in ghost mode.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && GameGlobals.Game.tilesTargetable.Contains(this) && GameGlobals.Game.tilesTargeted.Count > 0)
		{
			if (!GameGlobals.Game.isGhostMode && GameGlobals.Game.turnPhase == TurnPhase.SelectTarget)
			{
				GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.ExecuteAbility);
			}
			else if (GameGlobals.Game.turnPhase == TurnPhase.SelectTargetOrigin)
			{
				GameGlobals.Game.abilityCurrent.tileStartTarget = GameGlobals.Game.tilesTargeted[0].tileCoord;
				GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTarget);
			}
		}
	}

	private void OnMouseDown()
	{
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
		{
			// Tutorial step Tiles3 advances when the player presses on a tile holding one of their
			// own creatures.
			if (LoadingScreen.loadingScreen.currentStep == TutorialStep.Tiles3 && creature != null && creature.player == Player.playerYou)
			{
				LoadingScreen.loadingScreen.TutorialBoxClick();
			}
			SetToTileClicked();
			// Pressing on a tile that has a selectable path while in SelectMoveStart starts a
			// movement drag; SetToTileHovered then extends the path.
			if (GameGlobals.Game.turnPhase == TurnPhase.SelectMoveStart)
			{
				if (CreatureMove.tilesSelectablePaths != null && CreatureMove.tilesSelectablePaths.ContainsKey(this))
				{
					GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveDrag);
				}
			}
		}
	}

	public void SetToTileClicked()
	{
		GameGlobals.Game.tileClicked = this;
		// The clicked indicator is offset by 7 * vecGUIPos and the hovered one by 8, so the two do
		// not sit at the same depth.
		GameGlobals.Game.tileClickedIndicator.transform.position = vecCreaturePos - (GameGlobals.Game.vecGUIPos * 7);
		GameGlobals.Game.tileClickedIndicator.GetComponent<ParticleSystem>().enableEmission = true;
		GameGlobals.Game.gui.DrawGui();
	}

	private void OnMouseEnter()
	{
	}

	public void SetToTileHovered()
	{
		GameGlobals.Game.tileHoveredIndicator.transform.position = vecCreaturePos - (GameGlobals.Game.vecGUIPos * 8);
		GameGlobals.Game.tileHovered = this;
		GameGlobals.Game.tileHoveredIndicator.GetComponent<ParticleSystem>().enableEmission = true;
		GameGlobals.Game.gui.DrawGui();
		if (GameGlobals.Game.turnPhase == TurnPhase.SelectMoveStart)
		{ 
			GameGlobals.Game.SetMovementCurrentPathIndicators(true);
		}

		// Targets are recomputed on each new hover so the area preview follows the pointer.
		CheckTargetedTiles();

		if (Input.GetMouseButton(0))
		{
			//if you're dragging out a movepath, lengthen it to the newly hovered tile if it's part of your selectable destinations
			if (GameGlobals.Game.turnPhase == TurnPhase.SelectMoveDrag && GameGlobals.Game.movementCurrent != null && GameGlobals.Game.movementCurrent.movePath != null)
			{
				if (CreatureMove.tilesSelectablePathsLengths.ContainsKey(this))
				{
					// Entry 0 is skipped; the search below is seeded with a list holding only its
					// start tile, so each stored path opens with the tile movePath already ends
					// on.
					for (int i = 1; i < CreatureMove.tilesSelectablePaths[this].Count; i++)
					{
						GameGlobals.Game.movementCurrent.movePath.Add(CreatureMove.tilesSelectablePaths[this][i].tileCoord);
					}
					GameGlobals.Game.SetMovementCurrentPathIndicators(true);
					GameGlobals.Game.ResetTileMovementLists();
					// The new search starts here with the range left over. For example, a movement
					// range of 5 with moveDistance 3 leaves 2. The Steam status count is passed
					// when the creature has it, otherwise 0.
					GameGlobals.Game.FindSelectableMoveTiles(this, GameGlobals.Game.currentTurn.TurnCreature.GetMovementRange() - GameGlobals.Game.movementCurrent.moveDistance, new List<Tile>() { this }, 0, GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Steam) ? GameGlobals.Game.currentTurn.TurnCreature.FindStatus(StatusEffect.Steam).num : 0);
				}
				else
				{
					// Dragging onto a tile outside the selectable set drops the movement display.
					GameGlobals.Game.currentTurn.ClearMovementDisplay();
				}
				GameGlobals.Game.SetFog();
			}
			GameGlobals.Game.SetMovementCurrentPathIndicators(false);
		}

		lastFrameHover = this;
	}

	/// <summary>
	/// Runs every frame while the pointer is over the tile. Right-button release in ghost mode
	/// during SelectAbility shows the indicators of a creature that is the player's own or visible
	/// to the enemy. Hover work reruns only on entering a different tile or on left-button release,
	/// and never while the right button is held.
	/// </summary>
	private void OnMouseOver()
	{
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
		{
			if (Input.GetMouseButtonUp(1) && GameGlobals.Game.isGhostMode && GameGlobals.Game.turnPhase == TurnPhase.SelectAbility && !GameGlobals.Game.cameraMoving && creature != null)
			{
				if (creature.player == Player.playerYou || creature.IsVisibleByEnemy())
				{
					GameGlobals.Game.currentTurn.ShowActiveIndicators(creature);
				}
			}
			if (this != lastFrameHover || Input.GetMouseButtonUp(0))
			{
				if (!Input.GetMouseButton(1) && GameGlobals.Game.detectTileHover)
				{
					SetToTileHovered();
				}
			}
		}
	}

	/// <summary>
	/// Unity sends OnMouseUp to the collider that got the press, not the one under the pointer, so
	/// the drag destination is read from lastFrameHover. Every failing branch clears the display
	/// and returns to SelectMoveStart.
	/// </summary>
	private void OnMouseUp()
	{
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && GameGlobals.Game.turnPhase == TurnPhase.SelectMoveDrag)
		{
			if (GameGlobals.Game.movementCurrent != null && GameGlobals.Game.movementCurrent.movePath != null)
			{
				if (GameGlobals.Game.movementCurrent.movePath.Count > 0 && Main.CanMoveOverTile(lastFrameHover))
				{
					// && binds tighter than ||: the move is accepted when the destination is
					// empty, holds a creature of another player that is not visible by the enemy,
					// or holds the moving creature itself.
					if (lastFrameHover.creature == null || !lastFrameHover.creature.IsVisibleByEnemy() && lastFrameHover.creature.player != GameGlobals.Game.currentTurn.TurnCreature.player || lastFrameHover.creature == GameGlobals.Game.currentTurn.TurnCreature)
					{
						// Checks consecutive pairs, for a path [A, B, C] that is (A, B) then (B,
						// C). A step from a tile with the player's creature onto one with another
						// player's creature cancels the move.
						for (int i = 0; i < GameGlobals.Game.movementCurrent.movePath.Count - 1; i++)
						{
							Creature toCheck = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.movementCurrent.movePath[i]).creature;
							Creature toCheck2 = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.movementCurrent.movePath[i + 1]).creature;
							if (toCheck != null && toCheck.player == Player.playerYou && toCheck2 != null && toCheck2.player != Player.playerYou)
							{
								GameGlobals.Game.currentTurn.ClearMovementDisplay();
								GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
								GameGlobals.Game.currentTurn.TurnCreature.PopText("Can't move there!");
								return;
							}
						}
						// In the tutorial game (id -1) at step Turn2, the move has to end on a
						// fount tile.
						if (GameGlobals.Game.currentGame.id == -1 && LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn2 && lastFrameHover.GetFountStatus() == null)
						{
							GameGlobals.Game.currentTurn.ClearMovementDisplay();
							GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
						}
						else
						{
							GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.ExecuteMovement);
						}

						
					}
					else
					{
						GameGlobals.Game.currentTurn.ClearMovementDisplay();
						GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
					}
				}
				else
				{
					GameGlobals.Game.currentTurn.ClearMovementDisplay();
					GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
				}
			}
			else
			{
				GameGlobals.Game.currentTurn.ClearMovementDisplay();
				GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
			}

		}
	}

	public bool HasStatus(FountState check)
	{
		return tileStatusList.Exists(x => x.type == check);
	}

	public int GetTerrainCost()
	{
		return terrainCost;
	}

	/// <summary>
	/// Returns the first matching status, or null when the tile has none; OnMouseUp reads null as
	/// not a fount.
	/// </summary>
	public FountStatus GetFountStatus()
	{
		// Unclaimed_Fount also counts as a fount, together with the eight claimed fount states.
		return tileStatusList.Find(x => x.type == FountState.Unclaimed_Fount || x.type == FountState.Left_Earth_Fount || x.type == FountState.Left_Sky_Fount || x.type == FountState.Left_Fire_Fount ||  x.type == FountState.Left_Water_Fount || x.type == FountState.Right_Earth_Fount || x.type == FountState.Right_Sky_Fount || x.type == FountState.Right_Fire_Fount ||  x.type == FountState.Right_Water_Fount);
	}

	/// <summary>
	/// Only acts in the two targeting phases: it clears the targets, then fills them only if this
	/// tile is targetable. Choosing an origin targets just this tile. Line abilities build a shape
	/// out from tileStartTarget toward this tile, and all other abilities take an area of
	/// targetAOESize around this tile.
	/// </summary>
	public void CheckTargetedTiles()
	{
		if (GameGlobals.Game.turnPhase == TurnPhase.SelectTarget || GameGlobals.Game.turnPhase == TurnPhase.SelectTargetOrigin)
		{
			GameGlobals.Game.tilesTargeted = new List<Tile>();
			GameGlobals.Game.SetTargetIndicators(false);
			if (GameGlobals.Game.tilesTargetable.Contains(this))
			{
				if (GameGlobals.Game.abilityCurrent.isTargetCenteredElsewhere && GameGlobals.Game.turnPhase == TurnPhase.SelectTargetOrigin)
				{
					Main.AddTargetedTile(this);
				}
				else if (GameGlobals.Game.abilityCurrent.isTargetInLine)
				{
					Tile tileCurr;
					Tile tileOut;
					Vector3 centerPos = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget).transform.position;
					int dirFacing;
					// Direction from origin to this tile, with dx = x - cx and dy = y - cy. Traced
					// through the checks, (-3, 3) gives 0, (3, 3) gives 1, (-6, 0) gives 2, (6, 0)
					// gives 3, (-3, -3) gives 4 and (3, -3) gives 5, so opposite directions sum to
					// 5.
					if (transform.position.y >= centerPos.y && (centerPos.y - transform.position.y) > (transform.position.x - centerPos.x))
					{
						dirFacing = 2;
					}
					else if ((transform.position.y - centerPos.y) > (transform.position.x - centerPos.x) && (centerPos.y - transform.position.y) <= (transform.position.x - centerPos.x))
					{
						dirFacing = 0;
					}
					else if ((transform.position.y - centerPos.y) <= (transform.position.x - centerPos.x) && transform.position.y > centerPos.y)
					{
						dirFacing = 1;
					}
					else if ((centerPos.y - transform.position.y) < (transform.position.x - centerPos.x) && transform.position.y <= centerPos.y)
					{
						dirFacing = 3;
					}
					else if ((centerPos.y - transform.position.y) >= (transform.position.x - centerPos.x) && (transform.position.y - centerPos.y) < (transform.position.x - centerPos.x))
					{
						dirFacing = 5;
					}
					else
					{
						dirFacing = 4;
					}

					tileCurr = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget);

					// The tile behind the origin is one step in direction 5 - dirFacing.
					if (GameGlobals.Game.abilityCurrent.includeBehindTile && tileCurr.borderTilesRev.ContainsKey(5 - dirFacing))
					{
						Main.AddTargetedTile(GameGlobals.Game.currentGame.GetTile(tileCurr.borderTilesRev[5 - dirFacing]));
					}

					if (GameGlobals.Game.abilityCurrent.includeCurrTile)
					{
						Main.AddTargetedTile(tileCurr);
					}

					//SET UP CW SHAPE
					for (int counter = 0; counter < GameGlobals.Game.abilityCurrent.targetAOEShapeCW.Length; counter++)
					{
						// Each shape row moves the spine one tile further along dirFacing. Entry
						// [0] marks the spine tile, and later entries step sideways in
						// directionsCW[dirFacing]. A missing neighbour at the map edge cuts that
						// row or the spine short.
						if (tileCurr.borderTilesRev.ContainsKey(dirFacing))
						{
							tileCurr = GameGlobals.Game.currentGame.GetTile(tileCurr.borderTilesRev[dirFacing]);
							tileOut = tileCurr;

							if (GameGlobals.Game.abilityCurrent.targetAOEShapeCW[counter][0] && !GameGlobals.Game.tilesTargeted.Contains(tileOut))
							{
								Main.AddTargetedTile(tileOut);
							}

							for (int counter2 = 1; counter2 < GameGlobals.Game.abilityCurrent.targetAOEShapeCW[counter].Length; counter2 += 1)
							{
								if (tileOut.borderTilesRev.ContainsKey(GameGlobals.Game.directionsCW[dirFacing]))
								{
									tileOut = GameGlobals.Game.currentGame.GetTile(tileOut.borderTilesRev[GameGlobals.Game.directionsCW[dirFacing]]);
									if (GameGlobals.Game.abilityCurrent.targetAOEShapeCW[counter][counter2] && !GameGlobals.Game.tilesTargeted.Contains(tileOut))
									{
										Main.AddTargetedTile(tileOut);
									}
								}
							}
						}
					}
					// The CCW pass restarts at the origin and walks the same spine, but starts at
					// entry 1, so spine tiles come only from the CW shape.
					tileCurr = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget);
					for (int counter = 0; counter < GameGlobals.Game.abilityCurrent.targetAOEShapeCCW.Length; counter++)
					{
						if (tileCurr.borderTilesRev.ContainsKey(dirFacing))
						{
							tileCurr = GameGlobals.Game.currentGame.GetTile(tileCurr.borderTilesRev[dirFacing]);
							tileOut = tileCurr;

							for (int counter2 = 1; counter2 < GameGlobals.Game.abilityCurrent.targetAOEShapeCCW[counter].Length; counter2 += 1)
							{
								if (tileOut.borderTilesRev.ContainsKey(GameGlobals.Game.directionsCCW[dirFacing]))
								{
									tileOut = GameGlobals.Game.currentGame.GetTile(tileOut.borderTilesRev[GameGlobals.Game.directionsCCW[dirFacing]]);
									if (GameGlobals.Game.abilityCurrent.targetAOEShapeCCW[counter][counter2] && !GameGlobals.Game.tilesTargeted.Contains(tileOut))
									{
										Main.AddTargetedTile(tileOut);
									}
								}
							}
						}
					}
				}
				else
				{
					// Replaced with an empty dictionary before each area search around this tile.
					GameGlobals.Game.dictAllVisitedTilesSTR = new Dictionary<Tile, int>();
					Main.FindSelectableTileRange(this, TileHighlight.TilesTargeted, GameGlobals.Game.abilityCurrent.targetAOESize, GameGlobals.Game.abilityCurrent.canTargetUnlandableTiles);
				}

				switch (GameGlobals.Game.abilityCurrent.abilityName)
				{
					case AbilityName.Mirage:
						// Mirage needs at least two targeted tiles while selecting its target;
						// with fewer, the list is emptied.
						if (GameGlobals.Game.turnPhase == TurnPhase.SelectTarget && GameGlobals.Game.tilesTargeted.Count < 2)
						{
							GameGlobals.Game.tilesTargeted.Clear();
						}
						break;
				}

				

				GameGlobals.Game.SetTargetIndicators(true);
			}
		}
	}

	/// <summary>
	/// Tints the tile and its children with the fog colour and hides status visuals: particle
	/// systems only have their renderer turned off, and other objects are deactivated. The
	/// visibility flag and creature are only touched outside ghost mode.
	/// </summary>
	public void MakeInvisible()
	{
		SetToColor(GameGlobals.Game.tileFogColor);

		foreach (FountStatus s in tileStatusList)
		{
			foreach (GameObject o in s.particles)
			{
				if (o.GetComponent<ParticleSystem>() != null)
				{
					o.GetComponent<ParticleSystem>().GetComponent<Renderer>().enabled = false;
				}
				else
				{
					o.SetActive(false);
				}
			}
		}

		if (!GameGlobals.Game.isGhostMode)
		{
			currentlyVisible = false;
			if (creature != null)
			{
				creature.MakeInvisible();
			}
		}
	}

	/// <summary>
	/// Only a viewer owned by playerYou reveals the tile's visuals and records it in tilesVisible.
	/// Separately, for any viewer, a creature of another player on this tile is flagged visible
	/// when its distance to the viewer is within its stealth range: with range 2, distance 2
	/// reveals it and distance 3 does not.
	/// </summary>
	public void MakeVisible(Creature tempVisionCreature, bool firstCall = false)
	{
		if (tempVisionCreature.player == Player.playerYou)
		{
			SetToColor(Color.white);
			foreach (FountStatus s in tileStatusList)
			{
				foreach (GameObject o in s.particles)
				{
					if (o.GetComponent<ParticleSystem>() != null)
					{
						o.GetComponent<ParticleSystem>().GetComponent<Renderer>().enabled = true;
					}
					else
					{
						if (s.type == FountState.Pitfall)
						{
							// A pitfall's non-particle objects show when num is 1, or on terrain
							// other than Forest, Swamp and Taiga.
							if (s.num == 1 || (terrainType != TerrainType.Forest && terrainType != TerrainType.Swamp && terrainType != TerrainType.Taiga))
							{
								o.SetActive(true);
							}
							else
							{
								o.SetActive(false);
							}
						}
						else
						{
							o.SetActive(true);
						}
					}
				}
			}
			if (!GameGlobals.Game.isGhostMode)
			{
				currentlyVisible = true;
				if (firstCall && creature != null)
				{
					creature.currentlyVisibleByEnemy = true;
				}
				if (!GameGlobals.Game.tilesVisible.Contains(this))
				{
					GameGlobals.Game.tilesVisible.Add(this);
				}
			}
		}


		if (creature != null && creature.player != tempVisionCreature.player && Main.FindTileDistance(this, GameGlobals.Game.currentGame.GetTile(tempVisionCreature.tileCoord)) <= creature.GetStealthRange())
		{
			creature.currentlyVisibleByEnemy = true;
		}

	}

	/// <summary>
	/// GetComponentsInChildren also returns the tile's own Renderer, so its colour is set twice;
	/// using .material gives each renderer its own material instance.
	/// </summary>
	public void SetToColor(Color newColor)
	{
			GetComponent<Renderer>().material.color = newColor;
		foreach (Renderer childRenderer in GetComponentsInChildren<Renderer>())
		{
			childRenderer.material.color = newColor;
		}
	}
}
