/*
 * Runs one match scene: Awake takes the board from the lobby, builds the shared indicator objects
 * and lookup tables and generates the map, and Start queues the finished turns already loaded,
 * places the two player creatures and starts the clock. RunClock advances the shared clock until
 * the creature at the head of creaturesTurnQueue is due, then either replays the next turn in
 * autoTurnQueue or opens a new Turn, and EndTurnPressed saves that turn, gives the creature its
 * next tick and sets the clock ticking again. Static helpers reach this instance through
 * GameGlobals.Game and share CreatureMove's static path dictionaries, so Awake must have run
 * before any of them are called. Movement range comes from FindSelectableMoveTiles with
 * CalculateTerrainCost, vision and target ranges from FindSelectableTileRange, and deaths pass
 * through KillCreatures into EndGame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class Main : MonoBehaviour {

	/// <summary>
	/// Copied from LobbyManager.newGameTemp in Awake; its tileMap, players and turnList are read
	/// throughout the match.
	/// </summary>
	public GameBoard currentGame;
	public GuiHelper gui;     //find a reference to our Gui
	
	/// <summary>
	/// Each of these is instantiated in Awake at GameData.removedPos, which is where unused
	/// indicators are parked. targetIndicatorHolder is found by name and holds the pooled target
	/// markers.
	/// </summary>
	public GameObject tileClickedIndicator, tileHoveredIndicator, tileActiveIndicatorNoGhost, tileActiveIndicatorGhost, targetIndicatorHolder;

	/// <summary>
	/// Brightness factor for tiles out of sight. Awake sets it to 0.4, and it scales tileFogColor
	/// and the fogged flash colour in Update.
	/// </summary>
	public float fogConstant;

	public GameObject summonParticles;
	/// <summary>
	/// tileHovered is the key SetMovementCurrentPathIndicators looks up in
	/// CreatureMove.tilesSelectablePaths.
	/// </summary>
	public Tile tileClicked = null, tileHovered = null, tileActive = null;

	/// <summary>
	/// tilesTargeted is filled through AddTargetedTile; tilesTargetable and tilesVisibleSubset are
	/// filled by FindSelectableTileRange through dictCurrentListSTR. Each is replaced by a new list
	/// before a new search, because the search only appends.
	/// </summary>
	public List<Tile> tilesTargeted, tilesTargetable, tilesVisible, tilesVisibleSubset;
	/// <summary>
	/// The path arrows drawn for the hovered or dragged path; SetMovementCurrentPathIndicators
	/// destroys them and rebuilds this list on every redraw.
	/// </summary>
	public List<GameObject> tilesHoveredIndicators;

	/// <summary>
	/// Points at whichever list FindSelectableTileRange is currently appending to. It holds a
	/// reference, so adding through it changes tilesTargetable or tilesVisibleSubset itself.
	/// </summary>
	public List<Tile> dictCurrentListSTR;
	public Dictionary<Tile, int> dictAllVisitedTilesSTR;

	/// <summary>
	/// The code treats index 0 as the creature that acts next: RunClock compares its next tick with
	/// the clock, and EndTurnPressed requeues it.
	/// </summary>
	public List<Creature> creaturesTurnQueue;
	public Turn currentTurn;

	/// <summary>
	/// Offset from the target point to the camera, stored by AutoMoveCamera; cameraControl removes
	/// it in time slices over camAutoMoveTotalTime while camAutoMoveCurrentTime counts down.
	/// </summary>
	public Vector3 camAutoMove;
	public float camAutoMoveTotalTime;
	public float camAutoMoveCurrentTime;

	/// <summary>
	/// Six world-space offsets: two horizontal steps of 6 in x and four diagonal steps of 3 in x
	/// and 3 in y, with z following y.
	/// </summary>
	public List<Vector3> dirVectors;

	/// <summary>
	/// A z-only offset. Path arrows are placed at vecCreaturePos - vecGUIPos*3 (z shifted by +30),
	/// target markers at -vecGUIPos*2 (+20), and summon particles at +vecGUIPos (-10).
	/// </summary>
	public Vector3 vecGUIPos;

	/// <summary>
	/// Holds the previous frame's mouse position in screen space; cameraControl briefly stores a
	/// world point here while zooming and then puts the screen position back.
	/// </summary>
	Vector3 mousePos;

	/// <summary>
	/// tileFlashColorFloatFull is the sine-wave brightness that Update computes each frame.
	/// </summary>
	float tileFlashColorFloatFull, tileFlashColorFloatHalf, tileTideFloat;
	public Color tileFogColor, tileFlashColorFull, tileFlashColorFullFog;

	public bool startingGhostTurn = false;

	int tempPathLength;
	GUIStyle tempStyle;
	float floatMapGen;

	/// <summary>
	/// Scratch field for FindSelectableMoveTiles. Every recursive call overwrites it, so the loop
	/// there uses it only before it recurses.
	/// </summary>
	Tile tempTileSMT;
	/// <summary>
	/// Static scratch values for FindTileDistance, so that method keeps no local state.
	/// </summary>
	static int distDifX, distDifY;

	/// <summary>
	/// directionsCW and directionsCCW are each a permutation of 0 to 5. In the two type tables, for
	/// indices 0 to 3 typeStrongAgainst[i] is (i+3)%4 and typeWeakAgainst[i] is (i+1)%4, so
	/// weak[strong[i]] == i; indices 4 to 9 form a second cycle in the same way, and
	/// typeWeakAgainst has two extra int.MinValue entries.
	/// </summary>
	public int[] directionsCW, directionsCCW, typeStrongAgainst, typeWeakAgainst;

	/// <summary>
	/// Set by cameraControl during a right-button drag and read by detectCameraMoving on release,
	/// which tells a drag apart from a right click.
	/// </summary>
	public bool cameraMoving = false;

	/// <summary>
	/// Turns replayed without input, both finished turns loaded at start and opponent turns fetched
	/// by WaitForOpponentTurns. StartAutoTurn only peeks at the head, so this class never dequeues.
	/// </summary>
	public Queue<Turn> autoTurnQueue;

	/// <summary>
	/// Every active fount and creature status. RunClock removes and undoes the entries whose
	/// endTick equals the clock, and KillCreatures drops a dead creature's entries.
	/// </summary>
	public List<FountStatus> tileStatusFullList;
	public List<CreatureStatus> creatureStatusFullList;

	/// <summary>
	/// deathBondSenders and deathBondReceivers are parallel: the same index holds one pair, so
	/// KillCreatures always removes from both lists at that index.
	/// </summary>
	public List<Creature> deathBondSenders, deathBondReceivers, deathBondAlreadySentDamage;

	public Dictionary<Creature, Creature> desertCreatures;

	public List<GameObject> railroadSprites;

	/// <summary>
	/// Extra tiles that SetFog reveals for a given creature beyond its vision range; the Stealth
	/// dictionary passes true to MakeVisible.
	/// </summary>
	public Dictionary<Creature, List<Tile>> tilesTempVisible;
	public Dictionary<Creature, List<Tile>> tilesTempVisibleStealth;
	public List<Tile> addToTempVisible, addToTempVisibleStealth;

	public Dictionary<Creature, Creature> dictViceGrip;
	public Dictionary<Creature, AbilityName> dictCreatureAutomateAbility;
	public TileCoord tileViceGrip;

	/// <summary>
	/// While true, moves are trial moves: SetFog does nothing, StoreCurrentMovement only records
	/// them in ghostMovements, and Update uses a different flash colour.
	/// </summary>
	public bool isGhostMode = false;
	
	/// <summary>
	/// Pending deaths processed by KillCreatures, which walks the list from the back and removes
	/// each entry it handles.
	/// </summary>
	public List<Creature> creaturesToKill;

	public List<Creature> creaturesTrampled;

	public bool detectTileHover = true;

	/// <summary>
	/// endTurnPressedRunning stops EndTurnPressed from running twice at once across its database
	/// yields.
	/// </summary>
	public bool enemyIsActing = false, endTurnPressedRunning = false;

	/// <summary>
	/// When set, EndTurnPressed gives this creature the same next tick as the creature that just
	/// acted, adds it to the queue and clears the field.
	/// </summary>
	public Creature mirageCreature = null;

	Vector3[] newVertices;
	Vector2[] newUV;
	int[] newTriangles;

	/// <summary>
	/// Read by detectCameraMoving, CanTargetTile, EndTurnPressed and
	/// SetMovementCurrentPathIndicators to decide what input means.
	/// </summary>
	public TurnPhase turnPhase;
	public List<CreatureMove> ghostMovements;

	public AbilityCast abilityCurrent;
	public CreatureMove movementCurrent;

	public List<Tile> targetedTileObjects;

	/// <summary>
	/// Counts down in unscaled seconds from 20; Update starts CheckTimers each time it drops below
	/// zero.
	/// </summary>
	float getGameTimeTimer;

    //This is for the end of the game, when it shows the creatures that killed the player and the one that died
    public Player killedPlayer;

	/// <summary>
	/// Unity calls this before Start. It wires the scene to the chosen game and creates every
	/// collection the other methods assume is non-null.
	/// </summary>
	void Awake(){
		//disables main if you enter through a path other than through loadingscreen
		if (Database.dbObj == null) {
			// Returning here leaves GameGlobals.Game and every list unset, so nothing else in this
			// class can run safely in that case.
			Application.LoadLevel("Login");
			return;
		}
		// Set first, because CreateCreature, AddAutoTurn and the static helpers all reach this
		// instance through GameGlobals.Game.
		GameGlobals.Game = this;

		currentGame = LobbyManager.newGameTemp;
		// Picks the player whose account id matches the logged-in account; if player1 does not
		// match, player2 is used without a further check.
		Player.playerYou = (currentGame.player1.accountID == Account.myAccount.accountID) ? currentGame.player1 : currentGame.player2;

		// Loads the data tables for this game's version before GenerateMap and any GameData lookup
		// below.
		GameData.InitializeGameData(currentGame.versionID);

		//Transfers objects in the start of the scene to these objects
		gui = GameObject.Find("CanvasGame").GetComponent<GuiHelper>(); //find the Gui object
		// The camera sits on this same GameObject, so cameraControl's transform.position and
		// LobbyManager.cam.transform refer to one object.
		LobbyManager.cam = GetComponent<Camera>();

		creaturesTurnQueue = new List<Creature>();

		//sets up all the basic tile indicators -- same prefab with a different sprite on it
		tileActiveIndicatorNoGhost = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_par_active"), GameData.removedPos, Quaternion.identity);
		// Each indicator is tilted 59 degrees about x after being instantiated off the board.
		tileActiveIndicatorNoGhost.transform.Rotate(59f, 0f, 0f);

		tileActiveIndicatorGhost = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_par_activeghost"), GameData.removedPos, Quaternion.identity);
		tileActiveIndicatorGhost.transform.Rotate(59f, 0f, 0f);
		// Stays hidden until ToggleGhostTurn swaps the two active indicators.
		tileActiveIndicatorGhost.SetActive(false);

		tileClickedIndicator = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_par_clicked"), GameData.removedPos, Quaternion.identity);
		tileClickedIndicator.transform.Rotate(59f, 0f, 0f);

		tileHoveredIndicator = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_par_hovered"), GameData.removedPos, Quaternion.identity);
		tileHoveredIndicator.transform.Rotate(59f, 0f, 0f);

		tilesVisible = new List<Tile>();

		targetIndicatorHolder = GameObject.Find("TargetIndicatorHolder");
		tilesHoveredIndicators = new List<GameObject>();

		// Adds 99 pooled markers under the holder. SetTargetIndicators uses child i for
		// tilesTargeted[i], so no more than that many targeted tiles can be shown.
		for (int i = 0; i < 99; i++) {
			((GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_par_select"), GameData.removedPos, Quaternion.identity)).transform.parent = targetIndicatorHolder.transform; //this is for showing all the possible targets
		}

		summonParticles = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Terrain/ter_par_summon"), GameData.removedPos, Quaternion.identity); 

		// Gives Update non-null tilesTargetable and path-length collections to loop over from the
		// first frame.
		ResetTileTargetLists ();
		ResetTileMovementLists ();

		autoTurnQueue = new Queue<Turn>();

		directionsCW = new int[]{ 3, 5, 1, 4, 0, 2 };
		directionsCCW = new int[]{ 4, 2, 5, 0, 3, 1 };

		typeStrongAgainst = new int[]{ 3, 0, 1, 2,
			9, 4, 5, 6, 7, 8 };
		typeWeakAgainst = new int[]{ 1, 2, 3, 0,
			5, 6, 7, 8, 9, 4, int.MinValue, int.MinValue
		};

		tileStatusFullList = new List<FountStatus>();
		creatureStatusFullList = new List<CreatureStatus>();

		deathBondSenders = new List<Creature>();
		deathBondReceivers = new List<Creature>();
		deathBondAlreadySentDamage = new List<Creature>();

		desertCreatures = new Dictionary<Creature, Creature>();

		tilesTempVisible = new Dictionary<Creature, List<Tile>>();
		tilesTempVisibleStealth = new Dictionary<Creature, List<Tile>>();

		dictViceGrip = new Dictionary<Creature, Creature>();
		dictCreatureAutomateAbility = new Dictionary<Creature, AbilityName>();
		isGhostMode = false;
		creaturesToKill = new List<Creature>();

		// Must be set before tileFogColor is built below and before Update's fogged colours use
		// it.
		fogConstant = 0.4f;

		detectTileHover = true;

		endTurnPressedRunning = false;

		mirageCreature = null;

		vecGUIPos = new Vector3 (0f, 0f, -10f);
		// Builds tileMap here so Start can place the player creatures by row and column.
		currentGame.GenerateMap ();
		tileFogColor = new Color (fogConstant, fogConstant, fogConstant);

		// Clears the edge overshoot that cameraControl carries between frames.
		xMoveEdgeHit = yMoveEdgeHit = 0;

		dirVectors = new List<Vector3>(new Vector3[] {new Vector3(-3f,3f,3f), new Vector3(3f,3f,3f),
			                                                      new Vector3(-6f,0,0), new Vector3(6f,0,0),
			                                                      new Vector3(-3f,-3f,-3f), new Vector3(3f,-3f,-3f)});
	
		mousePos = Input.mousePosition;
		cameraMoving = false;
		enemyIsActing = false;
		ghostMovements = new List<CreatureMove>();
		SummonCreatureButton.creatureToSummon = CreatureSpecies.Null;
		// The first turn is treated as if it followed an instant turn.
		Turn.wasLastTurnInstant = true;
		// The first timer check comes 20 seconds after a live turn starts.
		getGameTimeTimer = 20f;
	}

	//adds an automatic turn to the queue
	public static void AddAutoTurn(Turn newAutoTurn){
		newAutoTurn.isAutoTurn = true;
		GameGlobals.Game.autoTurnQueue.Enqueue(newAutoTurn);
	}

	/// <summary>
	/// Runs once after Awake; it replays the stored history quickly and then places the players
	/// before the clock starts.
	/// </summary>
	void Start(){
		// While this is true, the Wait coroutine returns at once, so replayed turns skip their
		// pauses.
		Turn.isInstantTurn = true; //This forces all the initial turns to load quickly.
		currentGame.tileHolder.SetActive(false);
		targetIndicatorHolder.SetActive(false);

		//Queues up the finished turns that have been loaded in; an unfinished one is played again as a new turn.
		foreach (Turn loadedTurn in currentGame.turnList) if (loadedTurn.turnFinished) AddAutoTurn(loadedTurn);

		//Puts the first player in the center field of the map on opposite player's side
		if (currentGame.id == -1) {
			GameGlobals.Game.currentGame.player1.playerCreature = GameGlobals.Game.CreateCreature(CreatureSpecies.Opponent, GameGlobals.Game.currentGame.tileMap[GameGlobals.Game.currentGame.fieldHeight/2, GameGlobals.Game.currentGame.fieldWidth/8 + 1], GameGlobals.Game.currentGame.player1);
		} else {
			GameGlobals.Game.currentGame.player1.playerCreature = GameGlobals.Game.CreateCreature(CreatureSpecies.Player, GameGlobals.Game.currentGame.tileMap[GameGlobals.Game.currentGame.fieldHeight/2, GameGlobals.Game.currentGame.fieldWidth/8 + 1], GameGlobals.Game.currentGame.player1);
		}
		GameGlobals.Game.currentGame.player2.playerCreature = GameGlobals.Game.CreateCreature(CreatureSpecies.Player, GameGlobals.Game.currentGame.tileMap[GameGlobals.Game.currentGame.fieldHeight/2 - 1, GameGlobals.Game.currentGame.fieldWidth*7/8 - 2], GameGlobals.Game.currentGame.player2);

		// The first call receives the head creature's statuses that act at turn end. After that,
		// RunClock restarts itself with an empty list on every tick.
		StartCoroutine("RunClock", creaturesTurnQueue[0].creatureStatusList.FindAll (delegate(CreatureStatus cs) {
			return cs.atTurnEnd;
		}));
		gui.DrawGui ();
		GameGlobals.Game.SetFog ();

		// Expects at least two creatures in the queue. The camera pans over half a second to the
		// head creature if it is yours, and otherwise to the second one.
		AutoMoveCamera(creaturesTurnQueue[0].player == Player.playerYou ? creaturesTurnQueue[0].transform.position : creaturesTurnQueue[1].transform.position, .5f); //Moves camera towards the player that goes first

		if (currentGame.id == -1) {
			LoadingScreen.loadingScreen.StartCoroutine("UpdateTutorialBox", TutorialStep.Intro);
		}
	}

	/// <summary>
	/// Every frame it handles camera input first, then the live-turn timers, then the flashing of
	/// movable and targetable tiles.
	/// </summary>
	void Update(){
		cameraControl ();
		detectCameraMoving ();
		gui.guiMouseNumText.position = Input.mousePosition + new Vector3 (-10f, 10f);

		//Checks the game timers every 20 seconds
		if (currentTurn != null && !Turn.isInstantTurn) {
			gui.AdjustTimer ();
			getGameTimeTimer -= Time.unscaledDeltaTime;
			if (getGameTimeTimer < 0f) {
				getGameTimeTimer = 20f;
				LoadingScreen.loadingScreen.StartCoroutine ("CheckTimers");
			}
		}

		//Flashing color for the selectable tiles
		if (isGhostMode) {
			// In ghost mode the brightness swings between 0.5 and 1.1 with red at half strength.
			// In normal mode it swings between 0.1 and 1.1 with red held at 1.5. sin(t*12) repeats
			// about every 0.52 seconds, and each fogged colour is the same colour times
			// fogConstant.
			tileFlashColorFloatFull = Mathf.Sin (Time.realtimeSinceStartup * 12f) * 0.3f + 0.8f;
			tileFlashColorFull = new Color (tileFlashColorFloatFull * 0.5f, tileFlashColorFloatFull, tileFlashColorFloatFull);
			tileFlashColorFullFog = new Color (tileFlashColorFloatFull * 0.5f * fogConstant, tileFlashColorFloatFull * fogConstant, tileFlashColorFloatFull * fogConstant);
		} else {
			tileFlashColorFloatFull = Mathf.Sin (Time.realtimeSinceStartup * 12f) * 0.5f + 0.6f;
			tileFlashColorFull = new Color (1.5f, tileFlashColorFloatFull, tileFlashColorFloatFull);
			tileFlashColorFullFog = new Color (1.5f * fogConstant, tileFlashColorFloatFull * fogConstant, tileFlashColorFloatFull * fogConstant);
		}

		// Tiles in movement range and targetable tiles are recoloured every frame, getting the
		// full colour if currently visible and the fogged colour if not.
		foreach (Tile tt in CreatureMove.tilesSelectablePathsLengths.Keys) {
			if (tt.currentlyVisible) {
				tt.SetToColor (tileFlashColorFull);
			} else {
				tt.SetToColor (tileFlashColorFullFog);
			}
		}
		foreach (Tile tt in tilesTargetable) {
			if (tt.currentlyVisible) {
				tt.SetToColor (tileFlashColorFull);
			} else {
				tt.SetToColor (tileFlashColorFullFog);
			}
		}
	}

	public void DestroyGameObject(GameObject objectToDestroy){
		Destroy (objectToDestroy);
	}

	/* One of the functions to handle turn ends
	 */
	public IEnumerator StoreCurrentMovement(){
		// There are three cases: a live move in ghost mode is only appended to ghostMovements; a
		// live normal move is written into the turn and saved to the database; a replayed turn
		// skips both.
		if (isGhostMode && !currentTurn.isAutoTurn) {
			GameGlobals.Game.ghostMovements.Add (movementCurrent);
		} else if (!currentTurn.isAutoTurn) {

			//User updates the container widget on the right side of the screen
			gui.guiTimer.GetChild(7).gameObject.SetActive(true);

			currentTurn.movement = movementCurrent;

			// phaseOrder records that a movement phase took place in this turn.
			currentTurn.phaseOrder.Add (AbilityCategory.Movement);

			// Each yield waits for its database coroutine to finish, so the movement is saved
			// before the turn that refers to it.
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("AddMovement", movementCurrent);
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("addTurn", currentTurn);

			gui.guiTimer.GetChild(7).gameObject.SetActive(false);
		}
		// After a real move, one-move statuses are removed. A Crow keeps Flying, which
		// CreateCreature gives it permanently.
		if (!isGhostMode || currentTurn.isAutoTurn) {
			StatusEffects.RemoveCreatureStatusOfType(currentTurn.TurnCreature, StatusEffect.Mercury_APOSTROPHE_s_Haste);
			StatusEffects.RemoveCreatureStatusOfType(currentTurn.TurnCreature, StatusEffect.Trample);
			if (currentTurn.TurnCreature.creatureName != CreatureSpecies.Crow) StatusEffects.RemoveCreatureStatusOfType(currentTurn.TurnCreature, StatusEffect.Flying);
		}

		// The list is replaced rather than emptied, so the drawn arrows stay in the scene;
		// movementCurrent.pathIndicators also still holds them.
		tilesHoveredIndicators = new List<GameObject>();
		movementCurrent = null;

		currentTurn.HandleTurnPhase (TurnPhase.SelectAbility);
	}

	//Used for formatting

	public static string Decode(string text, bool showSpaces = true, bool lowerCase = false){
		string noApostropheText = text.Replace("_APOSTROPHE_", "'");
		if (showSpaces) {
			noApostropheText = noApostropheText.Replace('_', ' ');
		}
		if (lowerCase) {
			noApostropheText = noApostropheText.ToLower();
		}
		return noApostropheText;
	}

	/// <summary>
	/// Always returns two entries: a damage line, or an empty string when strength ratio and flat
	/// value are both 0, and the ability text with "$" replaced by the decoded species name. With a
	/// game running, values are taken up to the game's version; otherwise the latest values are
	/// used.
	/// </summary>
	public static List<string> GetAbilityInfo(AbilityName abilityName, CreatureSpecies creatureName){
		List<string> itemsToDisplay = new List<string> ();
		// The strength ratio is clamped at 0 by Mathf.Max; the flat part is not.
		string tempString = "Str*" + Mathf.Max(GameGlobals.Game != null ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion (GameData.dictAbilityStrengthRatio [abilityName]) : GameBoard.ValueOfMaxKey (GameData.dictAbilityStrengthRatio [abilityName]), 0) + " + " + (GameGlobals.Game != null ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion (GameData.dictAbilityFlat [abilityName]) : GameBoard.ValueOfMaxKey (GameData.dictAbilityFlat [abilityName]));

		// With ratio 2, flat 5 and 3 hits this gives "Damage = Str*2 + 5, 3 hits"; with 1 hit the
		// hits part is dropped.
		itemsToDisplay.Add (tempString != "Str*0 + 0" ? ("Damage = " + tempString + ((GameGlobals.Game != null ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion (GameData.dictAbilityNumHits [abilityName]) : GameBoard.ValueOfMaxKey (GameData.dictAbilityNumHits [abilityName])) == 1 ? "" : (", " + (GameGlobals.Game != null ? GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion (GameData.dictAbilityNumHits [abilityName]) : GameBoard.ValueOfMaxKey (GameData.dictAbilityNumHits [abilityName])) + " hits"))) : "");
		itemsToDisplay.Add (GameData.dictAbilityInfo [abilityName].Replace ("$", Decode(creatureName.ToString())));
		return itemsToDisplay;
	}

	//Ghost mode lets the player try moves that are not kept; leaving it puts every creature back
	public void ToggleGhostTurn(){
		if (isGhostMode) {
			// Ghost moves are cleared only when leaving ghost mode, before the flag flips.
			Turn.ClearGhostMovements();
		}
		isGhostMode = !isGhostMode;
		tileActiveIndicatorNoGhost.SetActive(!isGhostMode);
		tileActiveIndicatorGhost.SetActive(isGhostMode);
		currentTurn.ClearMovementDisplay();
		currentTurn.ClearAbilityTargets();
		turnPhase = TurnPhase.SelectAbility;
		// Shows the active indicators again for the head creature, in the phase just reset to
		// SelectAbility.
		currentTurn.ShowActiveIndicators(creaturesTurnQueue[0]);
		// After entering ghost mode SetFog returns without changes, so the fog stays as it was;
		// after leaving it, visibility is recomputed.
		SetFog();
	}
		
	/// <summary>
	/// Started by name with a delay in seconds. During instant turns it finishes at once, so
	/// callers that yield on it do not pause.
	/// </summary>
	public IEnumerator Wait(float t) {
		if (!Turn.isInstantTurn) yield return new WaitForSeconds (t);
	}

	//Turn end button clicked
	public IEnumerator EndTurnPressed (bool goToNextTurn){
		// A call made while another is still yielding does nothing and is not queued.
		if (!endTurnPressedRunning) {
			endTurnPressedRunning = true;
			gui.guiTimer.GetChild(7).gameObject.SetActive(true); //This game object is yellow flashing or whatever

			// While the clock is ticking or the enemy is acting, only the indicator flashes and
			// nothing is saved.
			if (turnPhase != TurnPhase.ClockTicking && turnPhase != TurnPhase.EnemyAction) {
				// The first save of a turn marks it finished and empties the acting player's timer
				// bank.
				if (!currentTurn.turnFinished) {
					currentTurn.turnFinished = true;
					yield return Database.dbObj.GetComponent<Database>().StartCoroutine("addTurn", currentTurn);
					creaturesTurnQueue [0].player.timerBank = 0f;
				}

				// WaitForOpponentTurns sends this id as Database.afterTurnID, so only newer turns
				// are fetched.
				Player.playerYou.lastViewedTurnID = currentTurn.id;
				if (!Turn.isInstantTurn) { //I think if the turn is instant that means its not the real turn so we dont update database
					yield return Database.dbObj.GetComponent<Database>().StartCoroutine("AddPlayer", Player.playerYou);
				}
			
				if (goToNextTurn) {
					// With a tick of 30 and a turn delay of 12, the creature's next turn comes at
					// tick 42.
					creaturesTurnQueue[0].nextTurnTick += currentTurn.GetTurnDelay(); //The next turn is the current turn + turn length

					// The mirage creature receives the same tick, 42 in that example, and is
					// queued after the acting creature.
					if(GameGlobals.Game.mirageCreature != null){
						int mirageTurnTick = creaturesTurnQueue [0].nextTurnTick;
						creaturesTurnQueue[0].AddToQueue();
						GameGlobals.Game.mirageCreature.nextTurnTick = mirageTurnTick;
						GameGlobals.Game.mirageCreature.AddToQueue();
						GameGlobals.Game.mirageCreature = null;
					} else {
						creaturesTurnQueue[0].AddToQueue(); //And update some queue stuff
					}

					if (!currentTurn.isAutoTurn) GameGlobals.Game.currentGame.SetNextTurnTimers (creaturesTurnQueue [0].player.accountID);
					// endTurnPressedRunning is cleared only after this call returns; RunClock
					// waits one frame before replaying an auto turn for that reason.
					currentTurn.HandleTurnPhase (TurnPhase.ClockTicking);
				}
			}

			endTurnPressedRunning = false;
			gui.guiTimer.GetChild(7).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Creates new lists rather than clearing the old ones, so anything that still holds the old
	/// lists, such as dictCurrentListSTR, keeps the old contents.
	/// </summary>
	public void ResetTileTargetLists(){
		tilesTargeted = new List<Tile> ();
		tilesTargetable = new List<Tile> ();
	}

	public void ResetTileMovementLists ()
	{
		CreatureMove.tilesSelectablePaths = new Dictionary<Tile, List<Tile>> ();
		CreatureMove.tilesSelectablePathsLengths = new Dictionary<Tile, int> ();
	}

	/// <summary>
	/// Recomputes fog from scratch: it hides every tile, reveals what each queued creature sees,
	/// then shows creatures that are yours or seen by the enemy. In ghost mode it does nothing.
	/// </summary>
	public void SetFog(){

		if (!isGhostMode) {

			//First any tiley that's not visible is set to invisible
			Tile tempTile;
			Tile[,] tileList = GameGlobals.Game.currentGame.tileMap;
			for (int m = 0; m < tileList.GetLength (0); m++) {
				for (int n = 0; n < tileList.GetLength (1); n++) {
					tempTile = tileList [m, n];
					tempTile.MakeInvisible();
				}
			}

			//Then make them visible again
			tilesVisible = new List<Tile> ();

			//Make tiles visible that are seen by all the specific player's units
			foreach (Creature tempPlayerCreat in creaturesTurnQueue) {
				// A new list for each creature, because FindSelectableTileRange only appends to it
				// through dictCurrentListSTR.
				tilesVisibleSubset = new List<Tile>();
				// The loop covers every creature in the queue, for both players, and passes that
				// creature to MakeVisible.
				FindSelectableTileRange(GameGlobals.Game.currentGame.GetTile(tempPlayerCreat.tileCoord), TileHighlight.TilesVisibleSubset, tempPlayerCreat.GetVisionRange(), true);

				//Make all tiles in the above visibility range visible
				foreach (Tile visibleTile in tilesVisibleSubset){
					visibleTile.MakeVisible(tempPlayerCreat);
				}

				//Make all tiles which are added to visibility from this creature visible
				if (tilesTempVisible.ContainsKey (tempPlayerCreat)) { // Add temporary visibility that was made from a creature
					foreach (Tile tt in tilesTempVisible[tempPlayerCreat]) {
						tt.MakeVisible(tempPlayerCreat);
					}
				}
				if (tilesTempVisibleStealth.ContainsKey (tempPlayerCreat)) { // Add temporary visibility that was made from a creature
					foreach (Tile tt in tilesTempVisibleStealth[tempPlayerCreat]) {
						tt.MakeVisible(tempPlayerCreat, true);
					}
				}
			}

			//Make creatures on visible tiles visible
			foreach (Creature tempCreature in creaturesTurnQueue) {
				if (tempCreature.player == Player.playerYou || tempCreature.IsVisibleByEnemy()) {
					tempCreature.MakeVisible();
				}
			}
		}
	}

	/// <summary>
	/// Each call handles the end of one clock step: statuses due now, pending deaths, then either
	/// one more tick or the start of a turn. After a tick it starts a new RunClock and the current
	/// one ends.
	/// </summary>
	public IEnumerator RunClock(List<CreatureStatus> endCS){

		//Run the turn specific status since they should go on the turn of the current player's choosing
		foreach (CreatureStatus cs in endCS) {
			cs.execute(AbilityCategory.Status);
		}

		// Pending deaths are handled before any status ends; a killed player stops the clock for
		// good.
		if (creaturesToKill.Count > 0) {
			yield return StartCoroutine("KillCreatures", true);
		}
		if (killedPlayer != null) {
			yield break;
		}

		// Statuses ending now are collected before being removed from the full lists, so their
		// execute and undo run after removal.
		List<FountStatus> tileStatusEnded = tileStatusFullList.FindAll (delegate(FountStatus ts) {
			return ts.endTick == gui.clock;
		});
		List<CreatureStatus> creatureStatusEnded = creatureStatusFullList.FindAll (delegate(CreatureStatus ts) {
			return ts.endTick == gui.clock;
		});

		//remove the tile status that ended this turn (haha)
		tileStatusFullList.RemoveAll (delegate(FountStatus ts) {
			return ts.endTick == gui.clock;
		});
		creatureStatusFullList.RemoveAll (delegate(CreatureStatus ts) {
			return ts.endTick == gui.clock;
		});

		//Execute the status that goes by the clock
		foreach (FountStatus ts in tileStatusEnded) {
			if (ts.endTick == gui.clock) {
				ts.execute (AbilityCategory.Status);
				ts.undo ();
			}
		}
		foreach (CreatureStatus currentCS in creatureStatusEnded) {
			if (currentCS.endTick == gui.clock) {
				currentCS.execute (AbilityCategory.Status);
				currentCS.undo ();
			}
		}

		// The clock ticks on until the creature at the head of the queue is due. Every tick runs
		// the statuses that act each tick and pays out the founts.
		if (creaturesTurnQueue[0].GetNextTurnTick() > gui.clock) {
			// The clock stands still while a tutorial box is being read.
			while (LoadingScreen.loadingScreen.transformTutorial.gameObject.activeSelf) {
				yield return null;
			}
			// The 0.1 second pause is skipped during instant turns, so replays tick through at
			// once.
			yield return StartCoroutine("Wait", 0.1f);
			gui.clock++;
			// Statuses ending on the new tick are left out here; the next call executes and undoes
			// them instead.
			foreach (CreatureStatus cs in creatureStatusFullList.FindAll(s => s.atEveryTick && s.endTick != gui.clock)) {
				cs.execute(AbilityCategory.Status);
			}
			foreach (FountStatus ts in tileStatusFullList.FindAll(s => s.atEveryTick && s.endTick != gui.clock)) {
				StatusEffects.IgniteBurningCreature(ts);
			}
			foreach (Player p in new Player[] { currentGame.player1, currentGame.player2 }) {
				// Each player collects fount energy for all four energy types on every tick.
				int[] income = p.CollectFountEnergy();
				for (int i = 0; i < 4; i++) {
					p.energy[i] += income[i];
				}
			}
			gui.DrawGui();
			// The new call gets an empty list, so turn-end statuses only run on the first call
			// after a turn.
			StartCoroutine("RunClock", new List<CreatureStatus>());
		} else if (autoTurnQueue.Count > 0) {
			//A replayed turn begins on the next frame, once the EndTurnPressed that ended the last one is over
			yield return null;
			StartAutoTurn();
		} else {
			//The creature at the head of the queue begins a turn; an opponent's turn waits for theirs to arrive
			currentTurn = new Turn().InitializeForGame(currentGame.id).SetCreature(creaturesTurnQueue[0]);
			currentTurn.HandleTurnPhase(TurnPhase.BeginTurn);
		}
	}

	/// <summary>
	/// Polls about once a second until an opponent turn is queued, then replays it. In a game with
	/// id above -1 it fetches turns from the server; in the tutorial it builds one.
	/// </summary>
	public IEnumerator WaitForOpponentTurns(){
		while (autoTurnQueue.Count == 0) {
			if (GameGlobals.Game.currentGame.id > -1) {
				Database.afterTurnID = Player.playerYou.lastViewedTurnID;
				yield return Database.dbObj.GetComponent<Database>().StartCoroutine ("getTurnsForGame", GameGlobals.Game.currentGame.id.ToString());

				// Unfinished turns are dropped, so a turn still being played is fetched again on a
				// later poll.
				Database.getTurnsForGameResult.RemoveAll (delegate(Turn tp) {
					return !tp.turnFinished;
				});
				// The queue is checked again after the fetch, in case a turn was queued while this
				// coroutine was waiting.
				if (Database.getTurnsForGameResult.Count > 0 && autoTurnQueue.Count == 0) {
					foreach (Turn newTurn in Database.getTurnsForGameResult) {
						AddAutoTurn (newTurn);
					}
					break;
				}
			} else if (LoadingScreen.loadingScreen.currentStep >= LoadingAction.FINISHED_SETUP) {
				//In the tutorial the opponent attacks a creature next to it if there is one
				Turn tutorialTurn = new Turn();
				tutorialTurn.id = -1;
				tutorialTurn.gameID = -1;
				tutorialTurn.InitializeForGame (tutorialTurn.gameID);
				tutorialTurn.turnFinished = true;
				tutorialTurn.phaseOrder = new List<AbilityCategory>();

				Tile opponentTile = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentGame.player1.playerCreature.tileCoord);
				TileCoord targetCoord = GameGlobals.Game.currentGame.player1.playerCreature.tileCoord;
				// Takes the first neighbouring tile that holds a creature of either side.
				foreach (TileCoord borderCoord in opponentTile.borderTiles.Keys) {
					if (GameGlobals.Game.currentGame.GetTile(borderCoord).creature != null) {
						targetCoord = borderCoord;
						break;
					}
				}
				// When no neighbour is occupied, targetCoord is still the opponent's own tile,
				// which is not a border key, so the turn has no ability and only passes.
				if (opponentTile.borderTiles.ContainsKey (targetCoord)) {
					tutorialTurn.phaseOrder.Add (AbilityCategory.AbilityAttribute);
					AbilityCast attack = new AbilityCast();
					attack.SetAbility (AbilityName.Basic_Attack);
					attack.id = -1;
					attack.targetedTiles = new List<TileCoord>();
					attack.targetedTiles.Add (targetCoord);
					attack.energyType = ElementType.Water;
					tutorialTurn.abilityAttribute = attack.WithTurn (tutorialTurn);
				}
				// After the turn is queued the loop waits another second before its condition ends
				// it, so the tutorial turn starts about two seconds after being built.
				yield return new WaitForSeconds (1f);
				AddAutoTurn (tutorialTurn);
			}
			yield return new WaitForSeconds (1f);
		}
		StartAutoTurn ();
	}

	//This starts an automatic turn
	public static void StartAutoTurn(){

		//Main and every object has a currentTurn for simplicity sake
		GameGlobals.Game.currentTurn = GameGlobals.Game.autoTurnQueue.Peek();
		GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.BeginTurn);

	}

	/// <summary>
	/// With the camera at x 10, a point at x 4 and 0.5 seconds, the offset is 6, so frames of 0.1
	/// seconds move 1.2 each over five frames. Mouse panning and zoom are ignored until the move
	/// ends.
	/// </summary>
	public void AutoMoveCamera(Vector3 point, float seconds){
		camAutoMove = transform.position - point; //based on main
		camAutoMoveCurrentTime = camAutoMoveTotalTime = seconds;
	}

	//Camera things
	float xMoveEdgeHit = 0, yMoveEdgeHit = 0;
	/// <summary>
	/// Builds one frame's movement from either the automatic move or mouse pan and zoom, offsets it
	/// against the edge overshoot, applies it, then clamps the camera inside the map.
	/// </summary>
	void cameraControl(){
		Vector3 vec;
		vec = new Vector3 ();


		if (camAutoMoveCurrentTime > 0) {
			// Mathf.Min keeps the last slice from overshooting when the remaining time is shorter
			// than the frame.
			vec -= new Vector3 (camAutoMove.x * Mathf.Min (camAutoMoveCurrentTime, Time.deltaTime) / camAutoMoveTotalTime, camAutoMove.y * Mathf.Min (camAutoMoveCurrentTime, Time.deltaTime) / camAutoMoveTotalTime, 0);
			camAutoMoveCurrentTime -= Time.deltaTime;
		}
		else {	
			// Right-drag pan: the difference between the previous and current mouse points in
			// world space moves the camera so the grabbed point follows the cursor.
			Vector3 mouseDiff = LobbyManager.cam.ScreenToWorldPoint (mousePos) - LobbyManager.cam.ScreenToWorldPoint (Input.mousePosition);
			if (Input.GetMouseButton (1) && mousePos != Input.mousePosition) {
				vec += new Vector3 (mouseDiff.x, mouseDiff.y, 0);
				cameraMoving = true;
			}
			mousePos = LobbyManager.cam.ScreenToWorldPoint (Input.mousePosition);

			// A scroll of 0.2 multiplies the size by 0.9, zooming in. If the view would then be
			// taller than (fieldHeight-1)*3 or wider than (fieldWidth-1.5)*6, the same factor is
			// divided back out, and the size is then held between 5 and 60.
			LobbyManager.cam.orthographicSize *= 1 - Input.GetAxis ("Mouse ScrollWheel") / 2;
			if(LobbyManager.cam.orthographicSize * 2 > (GameGlobals.Game.currentGame.fieldHeight - 1)*3 || 
				LobbyManager.cam.orthographicSize * LobbyManager.cam.aspect * 2 > (GameGlobals.Game.currentGame.fieldWidth - 1.5f) * 6){
				LobbyManager.cam.orthographicSize /= 1 - Input.GetAxis ("Mouse ScrollWheel") / 2;
			}
			if (LobbyManager.cam.orthographicSize > 60) {
				LobbyManager.cam.orthographicSize = 60;
			}
			if (LobbyManager.cam.orthographicSize < 5) {
				LobbyManager.cam.orthographicSize = 5;
			}

			// mousePos now holds the cursor's world point from before the zoom. Adding the shift
			// keeps that point under the cursor, so zooming centres on the mouse.
			if(mousePos != LobbyManager.cam.ScreenToWorldPoint (Input.mousePosition)){
				Vector3 temper = mousePos - LobbyManager.cam.ScreenToWorldPoint (Input.mousePosition);
				vec += new Vector3(temper.x, temper.y, 0);
			}

			// Goes back to screen coordinates for the next frame's comparison.
			mousePos = Input.mousePosition;
		}

		//Because moving the camera when it hits an edge and then backwards doesn't work
		if (vec.x * xMoveEdgeHit < 0){
			if (Mathf.Abs(vec.x) > Mathf.Abs(xMoveEdgeHit)){
				vec.x += xMoveEdgeHit;
				xMoveEdgeHit = 0;
			}else{
				xMoveEdgeHit += vec.x;
				vec.x = 0;
			}
		}
		if (vec.y * yMoveEdgeHit < 0){
			if (Mathf.Abs(vec.y) > Mathf.Abs(yMoveEdgeHit)){
				vec.y += yMoveEdgeHit;
				yMoveEdgeHit = 0;
			} else {
				yMoveEdgeHit += vec.y;
				vec.y = 0;
			}
		}

		//absolute cam position edited
		transform.position += vec;

		//If past an edge, teleport camera back
		if (LobbyManager.cam.transform.position.y < LobbyManager.cam.orthographicSize){
			yMoveEdgeHit -= LobbyManager.cam.orthographicSize - LobbyManager.cam.transform.position.y;
			LobbyManager.cam.transform.position = new Vector3 (LobbyManager.cam.transform.position.x, LobbyManager.cam.orthographicSize, LobbyManager.cam.transform.position.z);
		}
		if (LobbyManager.cam.transform.position.x < LobbyManager.cam.orthographicSize*LobbyManager.cam.aspect){
			xMoveEdgeHit -= LobbyManager.cam.orthographicSize*LobbyManager.cam.aspect - LobbyManager.cam.transform.position.x;
			LobbyManager.cam.transform.position = new Vector3 (LobbyManager.cam.orthographicSize*LobbyManager.cam.aspect, LobbyManager.cam.transform.position.y, LobbyManager.cam.transform.position.z);
		}

		if (LobbyManager.cam.transform.position.y > (GameGlobals.Game.currentGame.fieldHeight - 1)*3 - LobbyManager.cam.orthographicSize) {
			yMoveEdgeHit -= (GameGlobals.Game.currentGame.fieldHeight - 1)*3 - LobbyManager.cam.orthographicSize - LobbyManager.cam.transform.position.y;
			LobbyManager.cam.transform.position = new Vector3 (LobbyManager.cam.transform.position.x, (GameGlobals.Game.currentGame.fieldHeight - 1)*3 - LobbyManager.cam.orthographicSize, LobbyManager.cam.transform.position.z);
		}
		if (LobbyManager.cam.transform.position.x > (GameGlobals.Game.currentGame.fieldWidth - 1.5f)*6 - LobbyManager.cam.orthographicSize * LobbyManager.cam.aspect) {
			xMoveEdgeHit -= (GameGlobals.Game.currentGame.fieldWidth - 1.5f)*6 - LobbyManager.cam.orthographicSize * LobbyManager.cam.aspect - LobbyManager.cam.transform.position.x;
			LobbyManager.cam.transform.position = new Vector3 ((GameGlobals.Game.currentGame.fieldWidth - 1.5f)*6 - LobbyManager.cam.orthographicSize * LobbyManager.cam.aspect, LobbyManager.cam.transform.position.y, LobbyManager.cam.transform.position.z);
		}

		if (!Input.GetMouseButton (1)) {
			xMoveEdgeHit = yMoveEdgeHit = 0;
		}
	}

	//Checks if the player clicked or just moved the camera and updates the cameraMoving boolean
	void detectCameraMoving(){
		// Releasing the right button without dragging works as a step back in the live turn's
		// selection phases; releasing after a drag only ends the drag.
		if (Input.GetMouseButtonUp (1)) {
			if (!cameraMoving) {
				if (!currentTurn.isAutoTurn) {
					switch (turnPhase) {
					case TurnPhase.SelectMoveStart:
						currentTurn.ClearMovementDisplay ();
						currentTurn.HandleTurnPhase (TurnPhase.SelectAbility);
						break;
					case TurnPhase.ExecuteMovement:
						break;
					case TurnPhase.SelectAbility:
						break;
					case TurnPhase.SelectTargetOrigin:
						currentTurn.ClearAbilityTargets ();
						currentTurn.HandleTurnPhase (TurnPhase.SelectAbility);
						break;
					case TurnPhase.SelectTarget:
						// An ability centred elsewhere steps back to choosing its origin rather
						// than dropping the ability.
						if (abilityCurrent.isTargetCenteredElsewhere) {
							currentTurn.HandleTurnPhase (TurnPhase.SelectTargetOrigin);
						}
						else {
							currentTurn.ClearAbilityTargets ();
							currentTurn.HandleTurnPhase (TurnPhase.SelectAbility);
						}
						break;
					case TurnPhase.SelectEnergy:
						currentTurn.HandleTurnPhase (TurnPhase.SelectAbility);
						break;
					}
				}
			} else {
				cameraMoving = false;
			}
		}
		// Each left click while a move animates divides the remaining animation time by 10, so two
		// clicks make it 100 times faster.
		if (Input.GetMouseButtonDown (0) && turnPhase == TurnPhase.ExecuteMovement) {
			foreach(MoveAnimation mb in currentTurn.TurnCreature.moveQueue){
				mb.totalTime /= 10f;
				mb.remainingTime /= 10f;
			}
		}
	}

    //It builds paths by recursively calling itself with a higher dist each time.
	public void FindSelectableMoveTiles(Tile initialTile, int maxMove, List<Tile> bearingList, int dist, int railroadDist = 0){	

		if (dist <= maxMove && (!CreatureMove.tilesSelectablePathsLengths.ContainsKey (initialTile) || dist < CreatureMove.tilesSelectablePathsLengths [initialTile]) && CanMoveOverTile(initialTile)) {//The tile has not been searched yet or it's the shortest path

			// bearingList already ends with initialTile, because the caller's loop adds each
			// neighbour before recursing, so the stored path runs from the start to this tile.
			CreatureMove.tilesSelectablePaths [initialTile] = new List<Tile> (bearingList);
			CreatureMove.tilesSelectablePathsLengths [initialTile] = dist;
            
			bool isMoveStartTile = movementCurrent.tileStartMove.Equals(initialTile.tileCoord) && movementCurrent.movePath.Count < 2;

			foreach (TileCoord tempTC in initialTile.borderTiles.Keys) {
				tempTileSMT = GameGlobals.Game.currentGame.GetTile(tempTC);
				bearingList.Add (tempTileSMT);
				// While railroadDist is above 0, a step along a railroad border costs 1 and uses
				// up one railroad step; any other step costs the terrain cost and keeps
				// railroadDist.
				if (railroadDist > 0 && tempTileSMT.railroadBorders != null && tempTileSMT.railroadBorders.Contains(initialTile.tileCoord)) {
					FindSelectableMoveTiles (tempTileSMT, maxMove, bearingList, dist + 1, railroadDist - 1);
				} else {
					FindSelectableMoveTiles (tempTileSMT, maxMove, bearingList, dist + CalculateTerrainCost (tempTileSMT, initialTile, currentTurn.TurnCreature), railroadDist);
				}
				// Removes the neighbour added above, so bearingList is back to the current path
				// for the next neighbour.
				bearingList.RemoveAt (bearingList.Count - 1);
			}
		}
	}

	/// <summary>
	/// A tile can be crossed if it is empty, holds a creature of the moving player, holds a
	/// creature not seen by the enemy, or the moving creature has Trample. movementCurrent must be
	/// set.
	/// </summary>
	public static bool CanMoveOverTile (Tile tile){
		return tile.creature == null || tile.creature.player == GameGlobals.Game.currentTurn.TurnCreature.player || !tile.creature.IsVisibleByEnemy() || GameGlobals.Game.movementCurrent.ActingCreature.HasStatus (StatusEffect.Trample);
	}

	/// <summary>
	/// The order of steps matters. The base tile cost is replaced by type rules; leaving a Mountain
	/// costs 99 unless the creature is Sky or stands on that mountain; Flying overrides all of that
	/// with 2; wind then adds or subtracts 1, Haste subtracts 1, and the result is at least 1.
	/// Example: Marsh base 3 for a non-Water creature with the wind behind it and Haste gives 3-1-1
	/// = 1.
	/// </summary>
	public static int CalculateTerrainCost (Tile placeGoingTo, Tile placeComingFrom, Creature checkingForWho, bool forceRailroad = false){
        
		
		// Used for Steam railroad steps; it returns 1 and skips every rule below.
		if (forceRailroad) {
			return 1;
		} else {
			int calculatedCost = placeGoingTo.GetTerrainCost ();
			
			//Types and terrain
			switch (placeGoingTo.terrainType) {
			case TerrainType.Marsh:
				if (checkingForWho.types [0] == TraitType.Water) {
					calculatedCost = 2;
				}
				break;
			case TerrainType.Snowfield:
				if (checkingForWho.types [0] == TraitType.Frost) {
					calculatedCost = 2;
				}
				break;
			case TerrainType.Taiga:
				if (checkingForWho.types [0] == TraitType.Frost || checkingForWho.types [0] == TraitType.Forest) {
					calculatedCost = 2;
				}
				break;
			case TerrainType.Glacier:
				if (checkingForWho.types [0] == TraitType.Frost || checkingForWho.types [0] == TraitType.Water) {
					// For Frost or Water creatures, moving from glacier to glacier costs 1, and
					// entering a glacier from another terrain costs 2.
					if (placeComingFrom.terrainType == TerrainType.Glacier) {
						calculatedCost = 1;
					} else {
						calculatedCost = 2;
					}
				}
				break;
			}
			if (placeComingFrom.terrainType == TerrainType.Mountain && checkingForWho.types [0] != TraitType.Sky && !placeComingFrom.tileCoord.Equals(checkingForWho.tileCoord)) {
				calculatedCost = 99;
			}
			
			//Statuses
			if (checkingForWho.HasStatus (StatusEffect.Flying)) {
				calculatedCost = 2;
			}
			// borderTiles maps a neighbour's coordinate to a direction value. The wind on the tile
			// being left lowers the cost by 1 if it points at the destination, and raises it by 1
			// if it matches the direction from the destination back to that tile.
			if (placeComingFrom.borderTiles.ContainsKey(placeGoingTo.tileCoord) && placeComingFrom.galeDir == placeComingFrom.borderTiles[placeGoingTo.tileCoord]) {
				calculatedCost--;
			} else
			if (placeGoingTo.borderTiles.ContainsKey(placeComingFrom.tileCoord) && placeComingFrom.galeDir == placeGoingTo.borderTiles[placeComingFrom.tileCoord]) {
				calculatedCost++;
			}
			
			//Passives
			if (checkingForWho.HasStatus (StatusEffect.Mercury_APOSTROPHE_s_Haste)) {
				calculatedCost -= 1;
			}

			//Return either 1 or the calculated movement cost if it is valid
			return Mathf.Max(calculatedCost, 1);
        }
	}

    //This function checks whether or not each tile is within range.
	public static void FindSelectableTileRange (Tile initialTile, TileHighlight tileTargetType, int range, bool islandHopping = false)
	{
		Tile tempTileSMT;
		Tile[,] tileList = GameGlobals.Game.currentGame.tileMap;
		int m, 
			mMax = tileList.GetLength (0);
		int n,
			nMax = tileList.GetLength (1);
		for (m = 0; m < mMax; m++) {
			for (n = 0; n < nMax; n++) {
				tempTileSMT = tileList [m, n];
				// Tiles that cannot be landed on are skipped unless islandHopping is set or the
				// search is for visibility.
				if (tempTileSMT.canLandOn || islandHopping || tileTargetType == TileHighlight.TilesVisibleSubset) {//Dont want you landing on the water or something, but I sitll need to check clounds when islandhopping is on
					if (FindTileDistance (tempTileSMT, initialTile) <= range) {
						// For a type not handled by this switch, dictCurrentListSTR keeps whatever
						// list it pointed to last.
						switch (tileTargetType) {
						case TileHighlight.TilesTargetable:
							GameGlobals.Game.dictCurrentListSTR = GameGlobals.Game.tilesTargetable;
							break;
						case TileHighlight.TilesVisibleSubset:
							GameGlobals.Game.dictCurrentListSTR = GameGlobals.Game.tilesVisibleSubset;
							break;
						}
						if (tileTargetType == TileHighlight.TilesTargeted) {
							AddTargetedTile (tempTileSMT);
						} else {
							GameGlobals.Game.dictCurrentListSTR.Add (tempTileSMT); //Currently reachable tiles
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds the tile to tilesTargeted only if CanTargetTile accepts it for the current ability.
	/// </summary>
	public static void AddTargetedTile(Tile tileTarget){
		if (CanTargetTile(tileTarget)) {
			GameGlobals.Game.tilesTargeted.Add (tileTarget);
		}
	}

	/// <summary>
	/// A tile is accepted only if it can be landed on or the ability allows unlandable tiles, and
	/// it is not the acting creature unless the ability allows self. When picking an origin, an
	/// ability that must centre on an ally needs an allied creature there. Otherwise an ally-only
	/// ability needs an ally, and a free-square ability accepts an empty tile or one holding a
	/// hidden enemy. abilityCurrent must be set.
	/// </summary>
	public static bool CanTargetTile(Tile tile){
		if (tile.canLandOn || GameGlobals.Game.abilityCurrent.canTargetUnlandableTiles) {
			if (tile.creature == null || (tile.creature != GameGlobals.Game.currentTurn.TurnCreature || GameGlobals.Game.abilityCurrent.canTargetSelf)) {
				if (GameGlobals.Game.turnPhase == TurnPhase.SelectTargetOrigin) {
					if (!GameGlobals.Game.abilityCurrent.mustCenterOnAlly || (tile.creature != null && tile.creature.player == GameGlobals.Game.currentTurn.TurnCreature.player)) {
						return true;
					}
				} else if (!GameGlobals.Game.abilityCurrent.mustTargetAlly || (tile.creature != null && tile.creature.player == GameGlobals.Game.currentTurn.TurnCreature.player)) {
					if (!GameGlobals.Game.abilityCurrent.mustTargetFreeSquare || tile.creature == null || (tile.creature.player != GameGlobals.Game.currentTurn.TurnCreature.player && !tile.creature.IsVisibleByEnemy())) {
						return true;
					}
				}
			}
		}
		return false;
	}

    //This calculation is just a weighted diagonal
	public static int FindTileDistance(Tile tile1, Tile tile2){
		distDifX = (int)Mathf.Abs(tile1.transform.position.x - tile2.transform.position.x);
		distDifY = (int)Mathf.Abs(tile1.transform.position.y - tile2.transform.position.y);
		return (distDifX > distDifY ? (distDifX + distDifY)/6 : (distDifY)/3);

	}

	void DestroyTargetIndicatorHolder(){

	}

	/// <summary>
	/// The path is taken relative to the Resources "Sprite/" folder; if nothing loads, the
	/// renderer's sprite becomes null.
	/// </summary>
	public static void ChangeSprite(GameObject spriteObject, string newFilePath){
		Sprite tempSprite = Resources.Load<Sprite>("Sprite/" + newFilePath);
		SpriteRenderer tempSR = spriteObject.GetComponent<SpriteRenderer>();
		tempSR.sprite = tempSprite;
	}

	/// <summary>
	/// The prefab name ends with the direction value borderTiles stores for tile2, so tile2 must be
	/// a key in tile1's borderTiles. The arrow is placed at tile1, added to
	/// movementCurrent.pathIndicators and also returned, so it is held in two lists.
	/// </summary>
	public GameObject AddPathIndicator(TileCoord tile1, TileCoord tile2){
		GameObject returner;
		if (isGhostMode) {
			returner = (GameObject)Instantiate (Resources.Load<GameObject> ("Sprite/Gui/gui_par_pathghost" + GameGlobals.Game.currentGame.GetTile(tile1).borderTiles[tile2]), GameGlobals.Game.currentGame.GetTile(tile1).vecCreaturePos - vecGUIPos * 3f, Quaternion.identity);
			movementCurrent.pathIndicators.Add (returner);
		}else{
			returner = (GameObject)Instantiate (Resources.Load<GameObject> ("Sprite/Gui/gui_par_path" + GameGlobals.Game.currentGame.GetTile(tile1).borderTiles[tile2]), GameGlobals.Game.currentGame.GetTile(tile1).vecCreaturePos - vecGUIPos*3f, Quaternion.identity);
			movementCurrent.pathIndicators.Add (returner);
		}
		return returner;
	}

	/// <summary>
	/// Redraws the path arrows and works out movementCurrent.moveDistance: from the stored search
	/// result when hovering in SelectMoveStart, or by summing step costs along movePath in
	/// SelectMoveDrag. In any other phase the distance stays 0 and the mouse text is hidden.
	/// </summary>
	public void SetMovementCurrentPathIndicators(bool doPathIndicators){
		if(doPathIndicators){ //This is false when the user has a status that inhibits movement but still has some
			GameGlobals.Game.movementCurrent.moveDistance = 0;
			if (turnPhase == TurnPhase.SelectMoveStart && CreatureMove.tilesSelectablePaths != null && CreatureMove.tilesSelectablePaths.ContainsKey (tileHovered)) {

				//This gets rid of all the indicators
				for(int i = tilesHoveredIndicators.Count - 1 ; i > -1 ; i--){
					Destroy(tilesHoveredIndicators[i]);
				}
				tilesHoveredIndicators = new List<GameObject>();

				for (int i = 1; i < CreatureMove.tilesSelectablePaths [tileHovered].Count; i++) {
					tilesHoveredIndicators.Add(AddPathIndicator (CreatureMove.tilesSelectablePaths [tileHovered] [i - 1].tileCoord, CreatureMove.tilesSelectablePaths [tileHovered] [i].tileCoord));
				}
				GameGlobals.Game.movementCurrent.moveDistance = CreatureMove.tilesSelectablePathsLengths [tileHovered];
			} else if (turnPhase == TurnPhase.SelectMoveDrag) {

				//This gets rid of all the indicators for the drag paths
				for(int i = tilesHoveredIndicators.Count - 1 ; i > -1 ; i--){
					Destroy(tilesHoveredIndicators[i]);
				}
				tilesHoveredIndicators = new List<GameObject>();

				// The Steam status's num is how many railroad steps cost 1. With num 2 and three
				// railroad steps on the path, the first two are forced to 1 and the third pays the
				// normal terrain cost.
				CreatureStatus tempCS = currentTurn.TurnCreature.FindStatus(StatusEffect.Steam); //Steam status means you can ignore the railroad cost
				int numIgnoredSteams = 0;
			
				for(int i = 1 ; i < movementCurrent.movePath.Count ; i++){
					tilesHoveredIndicators.Add(AddPathIndicator(movementCurrent.movePath[i - 1], movementCurrent.movePath[i]));

					bool isRailroad;
					if(GameGlobals.Game.currentGame.GetTile(movementCurrent.movePath [i]).railroadBorders != null && GameGlobals.Game.currentGame.GetTile(movementCurrent.movePath [i]).railroadBorders.Contains (movementCurrent.movePath[i - 1])) {
						isRailroad = true;
						numIgnoredSteams++;
					} else {
						isRailroad = false;
					}

					GameGlobals.Game.movementCurrent.moveDistance += CalculateTerrainCost (GameGlobals.Game.currentGame.GetTile(movementCurrent.movePath [i]), GameGlobals.Game.currentGame.GetTile(movementCurrent.movePath [i - 1]), currentTurn.TurnCreature, (isRailroad && tempCS != null && tempCS.num >= numIgnoredSteams) ? true : false);
				}
			}
			if (GameGlobals.Game.movementCurrent.moveDistance > 0) {
				GameGlobals.Game.gui.UpdateMouseText (GameGlobals.Game.movementCurrent.moveDistance.ToString (), Color.white);
			} else {
				GameGlobals.Game.gui.UpdateMouseTextVisible (false);
			}
		}
	}

	/// <summary>
	/// Parks every pooled marker off the board, then places marker i on tilesTargeted[i] and turns
	/// its particles on. The holder needs at least as many children as there are targeted tiles.
	/// </summary>
	public void SetTargetIndicators (bool setIndicators)
	{
		//Remove existing
		for (int i = 0; i < targetIndicatorHolder.transform.childCount; i++) {
			targetIndicatorHolder.transform.GetChild (i).transform.position = GameData.removedPos;
		}

		//Add new
		if (setIndicators) {
			for (int i = 0; i < tilesTargeted.Count; i++) {
				targetIndicatorHolder.transform.GetChild (i).position = tilesTargeted [i].vecCreaturePos - vecGUIPos * 2;
				foreach(ParticleSystem ps in targetIndicatorHolder.transform.GetChild (i).GetComponentsInChildren<ParticleSystem>()){
					ps.enableEmission = true;
				}
			}
		}
	}

	/// <summary>
	/// Walks creaturesToKill from the back because handled entries are removed by index. The acting
	/// creature is skipped unless includeCurrentTurnCreature is true, and skipped creatures stay in
	/// the list for a later call.
	/// </summary>
	public IEnumerator KillCreatures(bool includeCurrentTurnCreature){
		bool killWorks = false;

		for (int i = creaturesToKill.Count - 1; i > -1; i--) {
			Creature currentCreat = creaturesToKill[i];
			if (currentTurn.TurnCreature != currentCreat || includeCurrentTurnCreature) {
				//Kills them
				creaturesTurnQueue.Remove (currentCreat);

				//Kills scent track
				bool doesntHaveScentTrack = true;
				// Blood_Tracked is removed from every enemy only when none of the dead creature's
				// surviving allies has the Scent_Track type.
				foreach (Creature tempPCreat in creaturesTurnQueue) {
					if (tempPCreat.player == currentCreat.player && tempPCreat.types.Contains (TraitType.Scent_Track)) {
						doesntHaveScentTrack = false;
					}
				}
				if (doesntHaveScentTrack) {
					foreach (Creature tempPCreat in creaturesTurnQueue) {
						if (tempPCreat.player != currentCreat.player) {
							StatusEffects.RemoveCreatureStatusOfType (tempPCreat, StatusEffect.Blood_Tracked);
						}
					}
				}

				//Kills blood pact and leftovers
				while (GameGlobals.Game.deathBondSenders.Contains (currentCreat)) {
					int index = deathBondSenders.IndexOf (currentCreat);
					Creature tempCreature = GameGlobals.Game.deathBondReceivers [index];

					GameGlobals.Game.deathBondSenders.RemoveAt (index);
					GameGlobals.Game.deathBondReceivers.RemoveAt (index);

					if (!deathBondReceivers.Contains (tempCreature)) {
						StatusEffects.RemoveCreatureStatusOfType (tempCreature, StatusEffect.Blood_Pact);
					}
				}

				while (GameGlobals.Game.deathBondReceivers.Contains (currentCreat)) {
					int index = deathBondReceivers.IndexOf (currentCreat);
					Creature tempCreature = GameGlobals.Game.deathBondSenders [index];

					GameGlobals.Game.deathBondReceivers.RemoveAt (index);
					GameGlobals.Game.deathBondSenders.RemoveAt (index);

					if (!deathBondSenders.Contains (tempCreature)) {
						StatusEffects.RemoveCreatureStatusOfType (tempCreature, StatusEffect.Blood_Pact);
					}
				}

				//Removes all that creatures statuses
				for (int k = GameGlobals.Game.creatureStatusFullList.Count - 1; k >= 0; k--) {
					if (GameGlobals.Game.creatureStatusFullList [k].creature == currentCreat) {
						GameGlobals.Game.creatureStatusFullList.RemoveAt (k);
					}
				}

				//reverts soul swap
				currentCreat.UndoSoulSwap ();

				//If this creature is a player its death will END THE GAME
				if (currentCreat.types [0] == TraitType.Animancer && killedPlayer == null) {
					killedPlayer = currentCreat.player;
				}

				MusicPlayer.Instance.PlaySFXCry (currentCreat.creatureName, LoudnessMode.Loud, GameGlobals.Game.currentGame.GetTile(currentCreat.tileCoord));
				creaturesToKill.RemoveAt (i);
				Destroy (currentCreat.queuePanel);
				Destroy (currentCreat.gameObject);

				killWorks = true;
			}
		}

		// A player's death moves on to EndGame; any other death gives a 1.5 second pause, which is
		// skipped during instant turns.
		if (killedPlayer != null) {
			yield return StartCoroutine ("EndGame");
		} else if (killWorks) {
			yield return StartCoroutine ("Wait", 1.5f);
		}
	}

	/// <summary>
	/// Saves the current turn without advancing, records the winner once, then shows the results
	/// panel and plays the survivors' cries.
	/// </summary>
	public IEnumerator EndGame(){
		yield return StartCoroutine ("EndTurnPressed", false);

		GameObject temporaryObject = GameObject.Find ("ResultsScreen");

		//Updates game to have a PlayerWin value and updates accounts to have an elorating (database changes here)
		if (currentGame.playerWinnerID == 0) {
			if(GameGlobals.Game.killedPlayer.accountID == currentGame.player1.accountID){
				currentGame.playerWinnerID = currentGame.player2.accountID;
			}else{
				currentGame.playerWinnerID = currentGame.player1.accountID;
			}
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine ("AddGame", currentGame);
		}

		//Adjusts the Widgets
		temporaryObject.transform.GetChild (0).gameObject.SetActive (true);
		temporaryObject.transform.GetChild (0).GetChild (0).gameObject.SetActive (false);
		temporaryObject.transform.GetChild (0).GetChild (1).gameObject.SetActive (false);
		// Under the results panel, child 1 is shown to the losing player and child 0 to the
		// winner.
		if (Player.playerYou.accountID == GameGlobals.Game.killedPlayer.accountID) {
			temporaryObject.transform.GetChild (0).GetChild (1).gameObject.SetActive (true);	
		}else{
			temporaryObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
		}

		//Plays the final cries
		foreach (Creature currentCreat in creaturesTurnQueue) {
			if (currentCreat.player != killedPlayer)
				MusicPlayer.Instance.PlaySFXCry (currentCreat.creatureName, LoudnessMode.Loud, GameGlobals.Game.currentGame.GetTile(currentCreat.tileCoord));
		}
	}

	public void ExitGame(){
		LobbyManager.lobbyManager.ExitGame ();
	}

	/// <summary>
	/// Returns null and does nothing if the tile is occupied. Otherwise it plays the summon
	/// particles, builds the creature, queues it and refreshes fog. With the clock at 40 and a
	/// baseDelay of 10, the first turn comes at tick 50.
	/// </summary>
	public Creature CreateCreature(CreatureSpecies creatureName, Tile initialTile, Player initialPlayer){

		if (initialTile.creature == null) {
			GameGlobals.Game.summonParticles.transform.position = initialTile.vecCreaturePos + GameGlobals.Game.vecGUIPos;

			// The particle colour comes from the species' first type cast to ElementType, at half
			// alpha.
			Color tempParticleColor = GameData.energyColors[(ElementType)GameData.dictCreatureTypes[creatureName][0]];
			tempParticleColor.a = 0.5f;
			GameGlobals.Game.summonParticles.GetComponent<ParticleSystem>().startColor = tempParticleColor;
			GameGlobals.Game.summonParticles.GetComponent<ParticleSystem>().Play();

			Creature beingMade = ((GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Creature/cre_fab_default"), initialTile.vecCreaturePos, Quaternion.identity)).GetComponent<Creature>();
			beingMade.Init(creatureName, initialPlayer, true);
			initialTile.addCreature(beingMade, false);
			beingMade.nextTurnTick = gui.clock + beingMade.baseDelay;
			beingMade.AddToQueue();
			// The creature starts hidden, and the SetFog call below shows it if it can be seen.
			beingMade.MakeInvisible();

			//Some creatures start with a status
			switch (creatureName) {
			case CreatureSpecies.Crow:
				StatusEffects.AddCreatureStatus(beingMade, StatusEffect.Flying, int.MinValue, int.MinValue, true);
				break;
			case CreatureSpecies.Phoenix_Egg:
				StatusEffects.AddCreatureStatus(beingMade, StatusEffect.Incubating, 17, int.MinValue, true);
				break;
			case CreatureSpecies.Soldier_Ant:
				StatusEffects.AddCreatureStatus(beingMade, StatusEffect.Venomous_Bite, int.MinValue, int.MinValue, true);
				break;
			}
				
			if (initialPlayer == Player.playerYou) {
				MusicPlayer.Instance.PlaySFXCry (creatureName, LoudnessMode.Normal, initialTile);
			}
			GameGlobals.Game.SetFog();
			return beingMade;
		} else {
			return null;
		}
	}

	public void Fade (SpriteRenderer r) {
		StartCoroutine("FadeSprite", r);
	}
	public void FadeIn (SpriteRenderer r) {
		StartCoroutine("FadeInSprite", r);
	}
	public void Fade (MeshRenderer r) {
		StartCoroutine("FadeMesh", r);
	}
	/// <summary>
	/// Lowers alpha by 0.2 every 0.1 seconds and then destroys the object. If the renderer is
	/// destroyed first, it stops without doing anything more.
	/// </summary>
	public IEnumerator FadeSprite(SpriteRenderer r){
		float alpha = 1f; //full alpha
		while (alpha >= 0) {
			if (r == null) {
				yield break;
			}
			Color temp = r.material.color;
			temp.a = alpha;
			r.material.color = temp;
			yield return StartCoroutine ("Wait", 0.1f);
			alpha -= .2f;
		}
		if (r == null) {
			yield break;
		}

		Destroy (r.gameObject);
	}

	/// <summary>
	/// Raises the renderer's own colour alpha, not the material's, by 0.2 every 0.1 seconds, and
	/// leaves the object in place.
	/// </summary>
	public IEnumerator FadeInSprite(SpriteRenderer r){
		float alpha = 0f;
		while (alpha <= 1) {
			if (r == null) {
				yield break;
			}
			Color temp = r.color;
			temp.a = alpha;
			r.color = temp;
			yield return StartCoroutine ("Wait", 0.1f);
			alpha += .2f;
		}
		if (r == null) {
			yield break;
		}
	}

	/// <summary>
	/// Same as FadeSprite but in steps of 0.1, so a fade takes about one second before the object
	/// is destroyed.
	/// </summary>
	public IEnumerator FadeMesh(MeshRenderer r){
		float alpha = 1f; //full alpha
		while (alpha >= 0f) {
			if (r == null) {
				yield break;
			}
			Color temp = r.material.color;
			temp.a = alpha;
			r.material.color = temp;
			yield return StartCoroutine ("Wait", 0.1f);
			alpha -= 0.1f;
		}
		if (r == null) {
			yield break;
		}

		Destroy (r.gameObject);
	}
}
