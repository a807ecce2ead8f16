/*
 * Holds one creature's turn: its chosen movement, its attribute and elemental casts, and the order
 * of its phases. HandleTurnPhase drives the turn as a state machine. It records the phase in
 * GameGlobals.Game.turnPhase, then works on shared game state such as tile lists, the current
 * movement or ability, fog and the GUI. InitializeForGame must run before HandleTurnPhase, because
 * it creates phaseOrder and the private phases list that the state machine reads. BeginTurn chains
 * into SelectAbility. From there an auto turn replays its stored phases by moving straight into
 * the execute phases, while a manual turn waits for input. The static flags isInstantTurn and
 * wasLastTurnInstant are shared by all Turn objects.
 */
using UnityEngine; 
using System.Collections.Generic;
using System;

public class Turn {

	public int id;
	public bool isAutoTurn;
	/// <summary>
	/// Shared by every Turn. While it is set, BeginTurn skips database and sound work, and
	/// SelectAbility clears it on a manual turn after restoring the hidden game view.
	/// </summary>
	public static bool isInstantTurn = false;
	public DateTime timeTurnBegin;
	/// <summary>
	/// Copied from isInstantTurn at each BeginTurn, so turn timers are also skipped on the turn
	/// that follows an instant one.
	/// </summary>
	public static bool wasLastTurnInstant = false;
	public Creature TurnCreature;
	public bool turnFinished = false;
	/// <summary>
	/// Template of phase categories; BeginTurn appends these to phases, and SelectAbility on an
	/// auto turn takes phases from the front.
	/// </summary>
	public List<AbilityCategory> phaseOrder;
	public int gameID;
	/// <summary>
	/// movement and the two ability casts stay null when not chosen. GetTurnDelay counts a null one
	/// as zero, and a manual turn with all three set is ended straight away in SelectAbility.
	/// </summary>
	public CreatureMove movement = null;
	public AbilityCast abilityElemental = null;
	public AbilityCast abilityAttribute = null;
	public int turnTotalDelay;

	public static float tickStartTime;

	/// <summary>
	/// Returns this so creation and setup can be chained; phaseOrder and phases start empty and
	/// isAutoTurn false.
	/// </summary>
	public Turn InitializeForGame(int newGameID){
		isAutoTurn = false;
		phaseOrder = new List<AbilityCategory>();
		phases = new List<AbilityCategory>();
		gameID = newGameID;
		return this;
	}

	public Turn SetCreature(Creature creature){
		TurnCreature = creature;
		return this;
	}

	/// <summary>
	/// The optional creature replaces TurnCreature first. Both indicators are then placed at that
	/// creature's tile position minus six times vecGUIPos and parented to the creature's transform,
	/// so they move with it. Finally the tile becomes tileActive and the GUI is redrawn.
	/// </summary>
	public void ShowActiveIndicators(Creature creature=null){
		if(creature!=null){TurnCreature = creature;}
		GameGlobals.Game.tileActiveIndicatorNoGhost.transform.position = GameGlobals.Game.currentGame.GetTile(TurnCreature.tileCoord).vecCreaturePos - GameGlobals.Game.vecGUIPos*6;
		GameGlobals.Game.tileActiveIndicatorNoGhost.transform.parent = TurnCreature.transform;
		GameGlobals.Game.tileActiveIndicatorGhost.transform.position = GameGlobals.Game.currentGame.GetTile(TurnCreature.tileCoord).vecCreaturePos - GameGlobals.Game.vecGUIPos*6;
		GameGlobals.Game.tileActiveIndicatorGhost.transform.parent = TurnCreature.transform;
		GameGlobals.Game.tileActive = GameGlobals.Game.currentGame.GetTile(TurnCreature.tileCoord);
		GameGlobals.Game.gui.DrawGui();
	}

	/// <summary>
	/// Undoes every ghost movement in three passes: path indicators are cleared, each acting
	/// creature is moved from its current tile back to tileStartMove, and then tiles on every path
	/// get their creatureGhostHolder occupant back. The list is replaced with an empty one at the
	/// end.
	/// </summary>
	public static void ClearGhostMovements(){
		
		foreach(CreatureMove m in GameGlobals.Game.ghostMovements){
			m.ClearPathIndicators();
		}

		//creatures first
		for(int i=GameGlobals.Game.ghostMovements.Count-1;i>-1;i--){
			// Running from last to first undoes later ghost moves before earlier ones.
			GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.ghostMovements[i].tileStartMove).addCreature(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.ghostMovements[i].ActingCreature.tileCoord).removeCreature(),true);
		}
		
		//ghosts second
		for(int i=GameGlobals.Game.ghostMovements.Count-1;i>-1;i--){
			foreach(TileCoord coord in GameGlobals.Game.ghostMovements[i].movePath){
				Tile tile = GameGlobals.Game.currentGame.GetTile(coord);
				if(tile.creatureGhostHolder != null){
					tile.creature = tile.creatureGhostHolder;
					tile.creatureGhostHolder = null;
				}
			}
		}
		
		GameGlobals.Game.ghostMovements = new List<CreatureMove>();
		GameGlobals.Game.SetMovementCurrentPathIndicators(false);
	}


	//call before selecting move start
	public void ClearMovementDisplay(){
		GameGlobals.Game.gui.UpdateMouseTextVisible(false);
		//Destroy old indicator paths for movementCurrent
		if(GameGlobals.Game.movementCurrent!=null){
			for(int i=GameGlobals.Game.movementCurrent.pathIndicators.Count-1;i>-1;i--){
				GameObject.Destroy(GameGlobals.Game.movementCurrent.pathIndicators[i]);
			}
			GameGlobals.Game.movementCurrent = null;
		}
		GameGlobals.Game.ResetTileMovementLists();
		GameGlobals.Game.SetFog();
	}

	/// <summary>
	/// Drops the current ability and its targeted objects, clears target highlights and refreshes
	/// fog.
	/// </summary>
	public void ClearAbilityTargets(){
		GameGlobals.Game.abilityCurrent = null;
		GameGlobals.Game.targetedTileObjects = null;
		GameGlobals.Game.ResetTileTargetLists();
		GameGlobals.Game.SetFog();
	}


	/// <summary>
	/// Sums move distance, attribute delay, elemental delay and the creature's baseDelay, halving
	/// with integer division when the elemental ability is Masochistic_Fury. For example distance
	/// 3, attribute delay 4, elemental delay 5 and base 10 give 22, and with Masochistic_Fury 22/2
	/// = 11 (23 would also give 11). It reads GameGlobals.Game.currentTurn, not this object.
	/// </summary>
	public int GetTurnDelay(){
		

		return (((GameGlobals.Game.currentTurn.movement==null ? 0 : GameGlobals.Game.currentTurn.movement.moveDistance) + 
		         (GameGlobals.Game.currentTurn.abilityAttribute==null ? 0 : GameGlobals.Game.currentTurn.abilityAttribute.delay) + 
		         (GameGlobals.Game.currentTurn.abilityElemental==null ? 0 : GameGlobals.Game.currentTurn.abilityElemental.delay) + 
		         GameGlobals.Game.currentTurn.TurnCreature.baseDelay)) / 
			(GameGlobals.Game.currentTurn.abilityElemental!=null && GameGlobals.Game.currentTurn.abilityElemental.abilityName == AbilityName.Masochistic_Fury ? 2 : 1);
	}
		

	//this is where the magic happens
	public void HandleTurnPhase(TurnPhase phase){

		// The phase is recorded before its work runs, so code called during the phase sees the new
		// value.
		GameGlobals.Game.turnPhase = phase;
		switch(phase){	
		case TurnPhase.BeginTurn: 

			// When the head of the auto-turn queue is not the current turn, a finished head starts
			// the next auto turn and an unfinished head is dropped. BeginTurn then retries until
			// the head is the current turn or the queue empties, and the return skips the rest of
			// this turn's setup. When the head is the current turn, its creature is reset to the
			// front of the turn queue and the head is removed.
			if(GameGlobals.Game.autoTurnQueue.Count>0){
				if(GameGlobals.Game.autoTurnQueue.Peek()!=GameGlobals.Game.currentTurn){
					if(GameGlobals.Game.autoTurnQueue.Peek().turnFinished){//creatures die after moving
						Main.StartAutoTurn();
					}
					else{
						GameGlobals.Game.autoTurnQueue.Dequeue();
						HandleTurnPhase(TurnPhase.BeginTurn);
					}
					return;
				}
				else{ //creatures die after moving
					GameGlobals.Game.currentTurn.SetCreature(GameGlobals.Game.creaturesTurnQueue[0]); //i know this is messy, but it's faster this way
					GameGlobals.Game.autoTurnQueue.Dequeue();
				}
			}

			//if assumptions are correct, when clock reaches 0, this block has already occurred
			foreach(Creature c in GameGlobals.Game.creaturesTurnQueue){
				c.DrawHealth();
			}
				

			// Timers are stored only for the local player's creature, and only when neither this
			// turn nor the one before was instant.
			GameGlobals.Game.ResetTileMovementLists();
			
			//database store previous turn
			if (TurnCreature.player == Player.playerYou && !isInstantTurn && !wasLastTurnInstant){
				GameGlobals.Game.currentGame.SetNextTurnTimers(TurnCreature.player.accountID);
			}
			
			wasLastTurnInstant = isInstantTurn;

			GameGlobals.Game.gui.ResetTimer(); //stop timer


			//move camera to where it should be at end of turn
			if (!GameGlobals.Game.isGhostMode){
				ShowActiveIndicators(GameGlobals.Game.creaturesTurnQueue[0]);
				if(GameGlobals.Game.creaturesTurnQueue[0].player==Player.playerYou){
				    GameGlobals.Game.AutoMoveCamera(GameGlobals.Game.creaturesTurnQueue[0].transform.position,.3f);
				}
			}

			GameGlobals.Game.SetFog();
			
			//more database stuff
			
			if(TurnCreature.player==Player.playerYou && !isInstantTurn){
				// The turn is saved by starting the coroutine named addTurn on the Database
				// component, passing the game's current turn.
				Database.dbObj.GetComponent<Database>().StartCoroutine("addTurn",GameGlobals.Game.currentTurn);
				MusicPlayer.Instance.PlaySFXGame(GameEventType.YourTurn,null);
				MusicPlayer.Instance.PlaySFXCry(TurnCreature.creatureName,LoudnessMode.Normal,null);
			}
			
			
			// phaseOrder is appended to phases rather than replacing it.
			foreach(AbilityCategory p in phaseOrder){
				phases.Add(p);
			}


			// Advances the tutorial box when the matching tutorial step is reached at the start of
			// the player's own turn.
			if(LoadingScreen.loadingScreen.currentStep==TutorialStep.Freedom1 && TurnCreature == Player.playerYou.playerCreature){
				LoadingScreen.loadingScreen.TutorialBoxClick();
			}
			if(LoadingScreen.loadingScreen.currentStep==TutorialStep.Turn6 && TurnCreature.player == Player.playerYou){
				LoadingScreen.loadingScreen.TutorialBoxClick();
			}


			HandleTurnPhase(TurnPhase.SelectAbility); //select here would just look like there's a slight delay
			break;
			
		// Every entry to this phase clears movement and ability displays and redraws the GUI
		// before choosing what happens next.
		case TurnPhase.SelectAbility: //if previously killed, active
			
			GameGlobals.Game.currentTurn.ClearMovementDisplay();
			GameGlobals.Game.currentTurn.ClearAbilityTargets();
			GameGlobals.Game.SetTargetIndicators(false);
			GameGlobals.Game.SetMovementCurrentPathIndicators(false);
			GameGlobals.Game.SetFog();	

			GameGlobals.Game.gui.DrawGui();
			
			
			// Starting EndTurnPressed here does not return, so the auto or manual branch below
			// still runs in the same call.
			if(GameGlobals.Game.creaturesToKill.Count > 0){ //for ghost mode
				GameGlobals.Game.StartCoroutine("EndTurnPressed",true);
			}


			if(isAutoTurn){
				
				// The front phase is removed before jumping to its execute phase. For an ability
				// phase, abilityCurrent is rebuilt with ApplyAbilityStats and tilesTargeted is
				// refilled from the cast's stored coordinates, which ExecuteAbility copies back. A
				// listed phase needs its cast or movement to be non-null. With no phases left the
				// turn ends.
				if(phases.Count>0){
					switch(phases[0]){
					case AbilityCategory.AbilityAttribute: 
						GameGlobals.Game.abilityCurrent = abilityAttribute.ApplyAbilityStats(abilityAttribute.energyType);
						GameGlobals.Game.tilesTargeted = new List<Tile>();
						foreach(TileCoord coord in abilityAttribute.targetedTiles){
							GameGlobals.Game.tilesTargeted.Add(GameGlobals.Game.currentGame.GetTile(coord));
						}
						phases.RemoveAt(0);
						HandleTurnPhase(TurnPhase.ExecuteAbility);
						break;
						
					case AbilityCategory.AbilityElemental: 
						GameGlobals.Game.abilityCurrent = abilityElemental.ApplyAbilityStats(abilityElemental.energyType);
						GameGlobals.Game.tilesTargeted = new List<Tile>();
						foreach(TileCoord coord in abilityElemental.targetedTiles){
							GameGlobals.Game.tilesTargeted.Add(GameGlobals.Game.currentGame.GetTile(coord));
						}
						phases.RemoveAt(0);
						HandleTurnPhase(TurnPhase.ExecuteAbility); return;
						
					case AbilityCategory.Movement: 
						GameGlobals.Game.movementCurrent = movement;
						phases.RemoveAt(0);
						HandleTurnPhase(TurnPhase.ExecuteMovement); break;
					} 
				}
				else{
					GameGlobals.Game.StartCoroutine("EndTurnPressed",true);
				}
			}
			else { //if not auto turn
				
				
				// Restores the tile and target holders, hides the loading screen, fades the game
				// music in and starts CheckTimers, then clears the instant flag so this runs once.
				if(isInstantTurn){ //when quit then rejoin mid turn
					GameGlobals.Game.currentGame.tileHolder.SetActive(true);
					GameGlobals.Game.targetIndicatorHolder.SetActive(true);
					isInstantTurn = false;
					LoadingScreen.loadingScreen.SetVisible(false);
					MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicGame] = FadeMode.FadeIn;
					GameGlobals.Game.gui.DrawGui();
					LoadingScreen.loadingScreen.StartCoroutine("CheckTimers");
				}
				
				if(movement != null && abilityElemental != null && abilityAttribute != null){ //instant move turn
					GameGlobals.Game.StartCoroutine("EndTurnPressed",true);
				}
				else if (GameGlobals.Game.creaturesTurnQueue[0].player != Player.playerYou){ //for opponent clicker
					GameGlobals.Game.StopCoroutine("WaitForOpponentTurns");
					GameGlobals.Game.StartCoroutine("WaitForOpponentTurns");
				}

			}
			
			break;
		// Starts a fresh CreatureMove from the creature's tile and searches reachable tiles with
		// its full movement range. The path starts with just the start tile, and the last argument
		// is the creature's Steam status number, or 0 without Steam.
		case TurnPhase.SelectMoveStart:
			GameGlobals.Game.ResetTileTargetLists();
			GameGlobals.Game.movementCurrent = new CreatureMove();
			GameGlobals.Game.movementCurrent.BeginMove(GameGlobals.Game.currentTurn.TurnCreature);
			GameGlobals.Game.FindSelectableMoveTiles(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.movementCurrent.tileStartMove),GameGlobals.Game.currentTurn.TurnCreature.GetMovementRange(),
			                            new List<Tile>{GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.movementCurrent.tileStartMove)}, 0, 
			                            GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Steam) ? GameGlobals.Game.currentTurn.TurnCreature.FindStatus(StatusEffect.Steam).num : 0);
			GameGlobals.Game.SetMovementCurrentPathIndicators(true); //prime path highlighting
			GameGlobals.Game.SetFog();
			GameGlobals.Game.gui.DrawGui();
			break;
		// The path is replaced with the stored route to the clicked tile and old highlights are
		// whitened. The search then reruns from the clicked tile with the range left over: a range
		// of 5 with a moveDistance of 2 searches 3 more.
		case TurnPhase.SelectMoveDrag: 

			GameGlobals.Game.movementCurrent.movePath = new List<TileCoord>();
			
			foreach(Tile t in CreatureMove.tilesSelectablePaths[GameGlobals.Game.tileClicked]){
				GameGlobals.Game.movementCurrent.movePath.Add(t.tileCoord);
			}
			
			foreach(Tile t in CreatureMove.tilesSelectablePathsLengths.Keys){
				t.SetToColor(Color.white);
			}
			
			GameGlobals.Game.ResetTileMovementLists();		
			
			GameGlobals.Game.FindSelectableMoveTiles(GameGlobals.Game.tileClicked, GameGlobals.Game.currentTurn.TurnCreature.GetMovementRange() - GameGlobals.Game.movementCurrent.moveDistance,
			                            new List<Tile>{GameGlobals.Game.tileClicked}, 0, 
			                            GameGlobals.Game.currentTurn.TurnCreature.HasStatus(StatusEffect.Steam) ? GameGlobals.Game.currentTurn.TurnCreature.FindStatus(StatusEffect.Steam).num : 0);
			
			GameGlobals.Game.SetFog();

			GameGlobals.Game.gui.DrawGui();
			break;
		case TurnPhase.ExecuteMovement: 

			GameGlobals.Game.SetFog();
			GameGlobals.Game.ResetTileMovementLists();
			//should already be hidden from click	
			GameGlobals.Game.creaturesTrampled = new List<Creature>();
			GameGlobals.Game.gui.UpdateMouseTextVisible(false);
			
			// Queues one walk animation per step, from each path tile to the next, using the
			// neighbour found through borderTiles and the species' walk time. For example, path
			// [A, B, C] queues A to B and B to C. A path of 0 or 1 tiles skips animation and
			// stores the movement at once.
			if(GameGlobals.Game.movementCurrent.movePath.Count > 1){
				TileCoord tile = GameGlobals.Game.movementCurrent.movePath[0];
				
				for(int i = 1;i<GameGlobals.Game.movementCurrent.movePath.Count;i++){ 
					GameGlobals.Game.currentTurn.TurnCreature.moveQueue.Enqueue(new MoveAnimation(GameData.dictCreatureWalkTime[GameGlobals.Game.currentTurn.TurnCreature.creatureName], 
					                                                    GameGlobals.Game.currentGame.GetTile(tile).borderTiles[GameGlobals.Game.movementCurrent.movePath[i]], 
					                                                    GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.movementCurrent.movePath[i]), true));
					tile = GameGlobals.Game.movementCurrent.movePath[i];
				}
				
			}
			else{GameGlobals.Game.StartCoroutine("StoreCurrentMovement");}

			break;
		// Sets tileStartTarget to the caster's tile. When the ability centres elsewhere, tiles
		// within centeredElsewhereRange are highlighted as targetable; otherwise it goes straight
		// to SelectTarget.
		case TurnPhase.SelectTargetOrigin: //this stupid function must be called before select target or else
			GameGlobals.Game.SetFog();
			GameGlobals.Game.ResetTileTargetLists();
			GameGlobals.Game.abilityCurrent.tileStartTarget = GameGlobals.Game.currentTurn.TurnCreature.tileCoord;
			
			if(GameGlobals.Game.abilityCurrent.isTargetCenteredElsewhere){
				GameGlobals.Game.dictAllVisitedTilesSTR = new Dictionary<Tile, int>(); 
				Main.FindSelectableTileRange(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentTurn.TurnCreature.tileCoord), TileHighlight.TilesTargetable,
				                             GameGlobals.Game.abilityCurrent.centeredElsewhereRange, GameGlobals.Game.abilityCurrent.canTargetUnlandableTiles);
			}
			else {this.HandleTurnPhase(TurnPhase.SelectTarget);} //avoid ienumerator bug
			break;
		case TurnPhase.SelectTarget: 
			GameGlobals.Game.SetFog();
			GameGlobals.Game.ResetTileTargetLists();

			// For each of the six directions i, row n of targetAOEShapeCW steps one tile further
			// out along i. Column 0 marks that straight-line tile and column m of 1 or more marks
			// tiles stepped sideways along directionsCW[i]. Once a step has no neighbour, tile1
			// stops moving, so the remaining rows add nothing new. For example, a shape of
			// [[true],[true]] gives the two tiles straight out in each direction, up to 12.
			if(GameGlobals.Game.abilityCurrent.isTargetInLine){
				if(GameGlobals.Game.abilityCurrent.includeCurrTile){GameGlobals.Game.tilesTargetable.Add(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget));}

				Tile tile1, tile2;
				
				for(int i =0;i<6;i++){
					tile1 = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget);
					
					for(int n = 0; n<GameGlobals.Game.abilityCurrent.targetAOEShapeCW.Length;n++){
						
						if(tile1.borderTilesRev.ContainsKey(i)){ //if going in that direction
							tile1 = GameGlobals.Game.currentGame.GetTile(tile1.borderTilesRev[i]);
							tile2 = tile1;
							
							//country centered
							if(GameGlobals.Game.abilityCurrent.targetAOEShapeCW[n][0] && !GameGlobals.Game.tilesTargetable.Contains(tile2)){
								GameGlobals.Game.tilesTargetable.Add(tile2);
							}
							
							for(int m = 1; m<GameGlobals.Game.abilityCurrent.targetAOEShapeCW[n].Length;m++){
								
								if(tile2.borderTilesRev.ContainsKey(GameGlobals.Game.directionsCW[i])){ // if going in slice-wise direction
									tile2 = GameGlobals.Game.currentGame.GetTile(tile2.borderTilesRev[GameGlobals.Game.directionsCW[i]]);
									//if possible and not in list
									if(GameGlobals.Game.abilityCurrent.targetAOEShapeCW[n][m] && !GameGlobals.Game.tilesTargetable.Contains(tile2)){
										GameGlobals.Game.tilesTargetable.Add(tile2);
									}
								}
								
							}
						}
					}
					
					//ccw
					tile1 = GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget);
					// The counter-clockwise shape is read from column 1 on, so the straight-line
					// tiles come only from the clockwise shape; Contains checks stop tiles from
					// being added twice.
					for(int n = 0; n<GameGlobals.Game.abilityCurrent.targetAOEShapeCCW.Length;n++){
						if(tile1.borderTilesRev.ContainsKey(i)){ //if going in that direction
							tile1 = GameGlobals.Game.currentGame.GetTile(tile1.borderTilesRev[i]);
							tile2 = tile1;
							
							for(int m = 1; m<GameGlobals.Game.abilityCurrent.targetAOEShapeCCW[n].Length;m++){
								if(tile2.borderTilesRev.ContainsKey(GameGlobals.Game.directionsCCW[i])){ // if going in slice-wise direction
									tile2 = GameGlobals.Game.currentGame.GetTile(tile2.borderTilesRev[GameGlobals.Game.directionsCCW[i]]);
									//if possible and not in list
									if(GameGlobals.Game.abilityCurrent.targetAOEShapeCCW[n][m] && !GameGlobals.Game.tilesTargetable.Contains(tile2)){
										GameGlobals.Game.tilesTargetable.Add(tile2);
									}
								}
								
							}
						}
					}
				}
				
			}
			else{
				// Non-line abilities highlight every tile within targetSelectRange of
				// tileStartTarget through the range search.
				GameGlobals.Game.dictAllVisitedTilesSTR = new Dictionary<Tile, int>(); 
				Main.FindSelectableTileRange(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.abilityCurrent.tileStartTarget), TileHighlight.TilesTargetable,
				                             GameGlobals.Game.abilityCurrent.targetSelectRange, GameGlobals.Game.abilityCurrent.canTargetUnlandableTiles);
			}

			// Removes the caster's own tile unless the ability allows self-targeting; tileHovered
			// must be non-null for the check that follows.
			if(!GameGlobals.Game.abilityCurrent.canTargetSelf && GameGlobals.Game.tilesTargetable.Contains(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentTurn.TurnCreature.tileCoord))){
				GameGlobals.Game.tilesTargetable.Remove(GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentTurn.TurnCreature.tileCoord));
			}
			GameGlobals.Game.tileHovered.CheckTargetedTiles();
			GameGlobals.Game.gui.DrawGui();
			break;
		case TurnPhase.SelectEnergy: //change energy level

			GameGlobals.Game.gui.DrawGui();
			break;
		case TurnPhase.ExecuteAbility: 

			// Converts the targeted tiles to coordinates on the ability before the highlight lists
			// are cleared, then starts ExecuteAbility on the acting creature.
			List<TileCoord> list = new List<TileCoord>();
			
			foreach(Tile t in GameGlobals.Game.tilesTargeted){
				list.Add(t.tileCoord);
			}
			GameGlobals.Game.abilityCurrent.targetedTiles = list;
			
			GameGlobals.Game.ResetTileTargetLists();
			GameGlobals.Game.SetTargetIndicators(false);
			GameGlobals.Game.SetFog();

			GameGlobals.Game.gui.DrawGui();

			//execute the ability
			TurnCreature.StartCoroutine("ExecuteAbility",GameGlobals.Game.abilityCurrent);
			
			break;
		case TurnPhase.ClockTicking:

			// Ghost movements are all cleared only when one of them belongs to the creature at the
			// front of the turn queue. Timer children 4 and 5 are hidden and the bank timer
			// maximum is zeroed. RunClock then starts with the creature's statuses whose atTurnEnd
			// is set.
			if(GameGlobals.Game.currentTurn.movement != null){GameGlobals.Game.currentTurn.movement.ClearPathIndicators();}
			bool contains = false;
			foreach(CreatureMove m in GameGlobals.Game.ghostMovements){
				if(m.ActingCreature == GameGlobals.Game.creaturesTurnQueue[0]){contains = true;}
			}
			if(contains){Turn.ClearGhostMovements();}
			GameGlobals.Game.tileClicked = null;
			GameGlobals.Game.gui.timerBankMax = 0f;
			GameGlobals.Game.gui.guiTimer.GetChild(4).gameObject.SetActive(false);
			GameGlobals.Game.gui.guiTimer.GetChild(5).gameObject.SetActive(false);
			
			GameGlobals.Game.gui.DrawGui();
			GameGlobals.Game.SetFog();
			
			GameGlobals.Game.StartCoroutine("RunClock",TurnCreature.creatureStatusList.FindAll(m=>m.atTurnEnd));
			break;
		case TurnPhase.EnemyAction: break;
		}
	}
	

	/// <summary>
	/// Working copy of the phases still to run on this turn; it is created by InitializeForGame.
	/// </summary>
	private List<AbilityCategory> phases;
}
