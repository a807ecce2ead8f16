/*
 * Drives the in-battle heads-up display from the shared GameGlobals.Game state. Awake finds each
 * panel by its child index and builds a pool of step buttons. After that, DrawGui redraws
 * everything in one pass: it calls DrawTileInfoPanel for the active, clicked and hovered tiles,
 * DrawCreatureQueuePanel for each queue card, and DrawStepButton for the ability and movement
 * buttons. AdjustTimer counts the turn timer down on each call and falls back to the owner's timer
 * bank. When both run out, it ends the turn through EndTurnClickedCoroutine, the same coroutine
 * the end-turn button uses. The mouse box methods only forward to LobbyManager. The countdown
 * labels subtract the clock field from each creature's next turn tick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Layout lookups throughout depend on the fixed order of this object's children and of each
/// panel's children, so reordering the hierarchy shifts every GetChild index and either mislabels
/// panels or throws out of range.
/// </summary>
public class GuiHelper : MonoBehaviour {
    /// <summary>
    /// Awake overwrites the panel references from child 0 to child 7, so any value assigned to them
    /// in the Inspector is replaced at startup.
    /// </summary>
    public Transform guiCreatureActiveInfoBox; // top right, automatic
    public Transform guiCreatureClickedInfoBox; // right, on click
    public Transform guiCreatureHoveredInfoBox; // left
    public Transform guiStepButtonsContainer; // container for step buttons
    public Transform guiStepEnergyContainer; // container for energies
    public Transform guiQueue; // turn order queue
    public Transform guiTimer; // round timer
    public Transform guiMenuBar; // top menu bar
    public Transform guiCreatureSummonSelect; // select ability

    /// <summary>
    /// Always the last child, whatever the child count, and hidden in Awake until UpdateMouseText
    /// or UpdateMouseTextVisible shows it.
    /// </summary>
    public Transform guiMouseNumText; // damage caused by ability after player select
    public bool showMouseTextbox;

    /// <summary>
    /// Slots 0 to 2 hold the primary type's abilities and slot 3 is reserved for the Infuse Fount
    /// button in DrawGui.
    /// </summary>
    public List<GameObject> guiButtonsElementalAbility; // all selectable elemental ability buttons, length = 4
    /// <summary>
    /// Slots 0 to 3 hold the creature's learned abilities from Player.playerYou.creatureAbilities
    /// and slot 4 is always the Basic Attack button.
    /// </summary>
    public List<GameObject> guiButtonsAttributeAbility; // all selectable attribute ability buttons, length = 5
    public GameObject guiButtonMovement; // which is movement button

    /// <summary>
    /// Subtracted from Creature.GetNextTurnTick in the queue cards and the info panels, so those
    /// labels show ticks remaining relative to this value rather than absolute ticks.
    /// </summary>
    public int clock; // what gui clock is, player vs enemy, ticked or not

    /// <summary>
    /// Seconds left in the current turn: ResetTimer sets it, AdjustTimer decrements it and clamps
    /// it at zero, and a non-empty timer bank refills it once.
    /// </summary>
    public float timer; // round timer
    /// <summary>
    /// Holds the bank amount loaded into timer on the first expiry, and later serves as the
    /// denominator for the timer image brightness once the bank is spent.
    /// </summary>
    public float timerBankMax; // timer bank timer
    /// <summary>
    /// These scratch fields are reused by the three stat comparisons in DrawTileInfoPanel, so their
    /// values only mean something during a single call.
    /// </summary>
    private int tempStrength; // used globally to colorcode stats
    private int tempArmor; // used globally to colorcode stats
    private int tempMovement; // used globally to colorcode stats
    private Text tempText; // used globally to colorcode stats

    /// <summary>
    /// Stops the expiry branch of AdjustTimer from ending the turn more than once, since
    /// AdjustTimer keeps running after the timer reaches zero; ResetTimer clears it.
    /// </summary>
    public bool timerRanOut; // if timer run all the way out

    public bool endTurnClicked;

    /// <summary>
    /// Caches the panel references by child index, hides the mouse number text, and instantiates
    /// ten copies of the same step-button prefab. Four copies are elemental, five are attribute and
    /// one is movement. Each copy is parked at GameData.removedPos under the step-button container
    /// until DrawStepButton positions it.
    /// </summary>
    void Awake() {
        guiCreatureActiveInfoBox = transform.GetChild(0);
        guiCreatureClickedInfoBox = transform.GetChild(1);
        guiCreatureHoveredInfoBox = transform.GetChild(2);
        guiStepButtonsContainer = transform.GetChild(3);
        guiStepEnergyContainer = transform.GetChild(4);
        guiQueue = transform.GetChild(5);
        guiTimer = transform.GetChild(6);
        guiCreatureSummonSelect = transform.GetChild(7);
        // Uses childCount - 1 instead of a fixed index, so this text must stay the last child of
        // this object.
        guiMouseNumText = transform.GetChild(transform.childCount - 1);
        guiMouseNumText.gameObject.SetActive(false);
        showMouseTextbox = false;
        
        // The four instances start off-screen at GameData.removedPos, and DrawStepButton later
        // moves each one that is in use.
        guiButtonsElementalAbility = new List<GameObject> {
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity)
        }; 
        
        foreach (GameObject a in guiButtonsElementalAbility) {
            // The transform.parent setter keeps the world position, so the buttons stay at
            // removedPos after being reparented.
            a.transform.parent = guiStepButtonsContainer;
        }

        // Five instances, one more than the learned ability slots, because index 4 is the Basic
        // Attack button.
        guiButtonsAttributeAbility = new List<GameObject> {
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity),
            Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity)
        };
        
        foreach (GameObject a in guiButtonsAttributeAbility) {
            a.transform.parent = guiStepButtonsContainer;
        }
        
        // A single movement button, which DrawGui places last, at the top of the button column.
        guiButtonMovement = Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_stepbutton"), GameData.removedPos, Quaternion.identity);
        guiButtonMovement.transform.parent = guiStepButtonsContainer;

        // Starts the displayed tick offset at zero, so the countdown labels equal the raw
        // next-tick values until clock changes.
        clock = 0;
    }

    // Use this for initialization
    void Start () {
        // Hides the lobby manager's shared mouse text box at battle start; the UpdateMouseBox
        // methods below forward to that box.
        LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        
	}

    /// <summary>
    /// Auto turns get a timer large enough never to run out in practice. Other turns get the
    /// seconds between the game's expiry time and the server time, floored at 0.01. For example, an
    /// expiry 30.5 s ahead gives 30.5, while one already 2 s past gives 0.01, so the next
    /// AdjustTimer call drops the timer to zero and reaches the expiry branch.
    /// </summary>
    public void ResetTimer() {
        if (GameGlobals.Game.currentTurn.isAutoTurn)
            timer = 99999999f;
        else
            timer = Mathf.Max(.01f, (float)GameGlobals.Game.currentGame.timeNextTurnExpire.Subtract(LoadingScreen.loadingScreen.serverTime).TotalSeconds);
        // Clears the flag on the gui held by GameGlobals.Game, so AdjustTimer can handle expiry
        // again in the new turn.
        GameGlobals.Game.gui.timerRanOut = false;
    }

    /// <summary>
    /// Change activity of gui elements
    /// </summary>
    public void DrawGui() {
        // Nothing is redrawn during instant turns, when this object has no children, or when there
        // is no active tile, so the previous frame's panels stay as they were.
        if (!Turn.isInstantTurn && transform.childCount > 0 && GameGlobals.Game.tileActive != null) {
            // tile info panel
            guiCreatureActiveInfoBox.GetComponent<Image>().color = GameGlobals.Game.isGhostMode ? new Color(0f, .375f, .375f) : new Color(0f, 0f, .5f);

            // Terrain stats are turned off only when the active tile holds another player's
            // creature. The ternary evaluates to false in exactly that case and true otherwise,
            // including an empty tile.
            DrawTileInfoPanel(guiCreatureActiveInfoBox, GameGlobals.Game.tileActive, GameGlobals.Game.tileActive.creature != null && GameGlobals.Game.tileActive.creature.player != Player.playerYou ? false : true);
            // The clicked and hovered panels keep the default stats = true, so they always show
            // terrain when their tile exists.
            DrawTileInfoPanel(guiCreatureClickedInfoBox, GameGlobals.Game.tileClicked);
            DrawTileInfoPanel(guiCreatureHoveredInfoBox, GameGlobals.Game.tileHovered);

            // queue
            guiQueue.GetChild(0).GetChild(0).GetComponent<Image>().sprite = GameGlobals.Game.isGhostMode ? Resources.Load<Sprite>("Sprite/Gui/gui_spr_ghostblack") : Resources.Load<Sprite>("Sprite/Gui/gui_spr_ghostwhite");
            // Ghost mode tints both queue frame images cyan and swaps the ghost icon to the black
            // sprite; otherwise the frames are black with the white icon.
            guiQueue.GetChild(0).GetComponent<Image>().color = GameGlobals.Game.isGhostMode ? new Color(.5f, 1f, 1f) : Color.black;
            guiQueue.GetChild(1).GetComponent<Image>().color = GameGlobals.Game.isGhostMode ? new Color(.5f, 1f, 1f) : Color.black;
            // The insert index from the head of the queue is floored at 1 and then reduced by one,
            // giving a slot offset of 0 or more. For example, index 3 gives offset 2, which places
            // the marker at x = 137.75 + 2 * 70 = 277.75, using the same 70-unit spacing as the
            // queue cards.
            int queueOffset = Mathf.Max(GameGlobals.Game.creaturesTurnQueue[0].FindInsertIndex(GameGlobals.Game.currentTurn.GetTurnDelay()), 1) - 1;
            // The marker shows only for your own creature's turn, outside ghost mode, and outside
            // the ClockTicking and EnemyAction phases; the timer breakdown below is hidden under
            // the mirror of this condition.
            if (!GameGlobals.Game.isGhostMode && GameGlobals.Game.turnPhase != TurnPhase.ClockTicking && GameGlobals.Game.turnPhase != TurnPhase.EnemyAction && GameGlobals.Game.currentTurn.TurnCreature.player == Player.playerYou) {
                guiQueue.GetChild(3).gameObject.SetActive(true);
                guiQueue.GetChild(3).localPosition = new Vector3(137.75f + queueOffset * 70, -60f);
            } else {
                guiQueue.GetChild(3).gameObject.SetActive(false);
            }
            // Cards sit 70 units apart from x = 80, so index 0 is at 80 and index 2 at 220, all 5
            // pixels below the top of the camera's pixel height.
            for (int i = 0; i < GameGlobals.Game.creaturesTurnQueue.Count; i++) {
                // draws all mini cards in queue
                GameGlobals.Game.creaturesTurnQueue[i].queuePanel.transform.position = new Vector3(i * 70f + 80f, (float)(LobbyManager.cam.pixelHeight - 5));
                GameGlobals.Game.creaturesTurnQueue[i].queuePanel.transform.localScale = Vector3.one;
                // Passes false for zones; DrawCreatureQueuePanel does not read that argument.
                DrawCreatureQueuePanel(GameGlobals.Game.creaturesTurnQueue[i].queuePanel.transform, GameGlobals.Game.creaturesTurnQueue[i], false);
            }

            // timer
            if (GameGlobals.Game.isGhostMode || GameGlobals.Game.turnPhase == TurnPhase.ClockTicking || GameGlobals.Game.turnPhase == TurnPhase.EnemyAction || GameGlobals.Game.currentTurn.TurnCreature.player != Player.playerYou) {
                // The delay breakdown panel is hidden whenever the marker above is hidden, so the
                // two appear together.
                guiTimer.GetChild(0).gameObject.SetActive(false);
            } else {
                guiTimer.GetChild(0).gameObject.SetActive(true);
                // Breakdown rows are the children of timer child 0. Row 0 starts as the base
                // delay, and later rows are filled in order. The last two children are reserved:
                // the second to last holds the total.
                int timerBreakdownIndex = 1;
                guiTimer.GetChild(0).GetChild(0).GetComponent<Text>().text = "Base Delay: " + GameGlobals.Game.currentTurn.TurnCreature.baseDelay;
                float preferredWidth = guiTimer.GetChild(0).GetChild(0).GetComponent<Text>().preferredWidth;
                // For Masochistic Fury, row 0 is relabelled with the ability name and ": /2", and
                // the base delay moves down to row 1. The elemental case in the phase loop then
                // skips this ability so it is not listed twice.
                if (GameGlobals.Game.currentTurn.abilityElemental != null && GameGlobals.Game.currentTurn.abilityElemental.abilityName == AbilityName.Masochistic_Fury) {
                    guiTimer.GetChild(0).GetChild(0).GetComponent<Text>().text = Main.Decode(GameGlobals.Game.currentTurn.abilityElemental.abilityName.ToString(), true, false) + ": /2";
                    guiTimer.GetChild(0).GetChild(timerBreakdownIndex).GetComponent<Text>().text = "Base Delay: " + GameGlobals.Game.currentTurn.TurnCreature.baseDelay;
                    // Row 1 now holds the text whose width was measured just before, so taking the
                    // maximum with the new row 0 width covers both rows.
                    preferredWidth = Mathf.Max(preferredWidth, guiTimer.GetChild(0).GetChild(0).GetComponent<Text>().preferredWidth);
                    guiTimer.GetChild(0).GetChild(timerBreakdownIndex).gameObject.SetActive(true);
                    timerBreakdownIndex++;
                }
                // Writes one row per phase, in the order of phaseOrder, and widens the panel to
                // the widest text seen so far.
                foreach (AbilityCategory phase in GameGlobals.Game.currentTurn.phaseOrder) {
                    switch(phase) {
                        case AbilityCategory.Movement:
                            guiTimer.GetChild(0).GetChild(timerBreakdownIndex).GetComponent<Text>().text = "Movement: " + GameGlobals.Game.currentTurn.movement.moveDistance;
                            break;
                        case AbilityCategory.AbilityAttribute:
                            guiTimer.GetChild(0).GetChild(timerBreakdownIndex).GetComponent<Text>().text = Main.Decode(GameGlobals.Game.currentTurn.abilityAttribute.abilityName.ToString(), true, false) + ": " + GameGlobals.Game.currentTurn.abilityAttribute.delay;
                            break;
                        case AbilityCategory.AbilityElemental:
                            // A continue inside this switch applies to the enclosing foreach, so
                            // the Masochistic Fury phase consumes no row and does not advance
                            // timerBreakdownIndex.
                            if (GameGlobals.Game.currentTurn.abilityElemental.abilityName == AbilityName.Masochistic_Fury)
                                continue;
                            guiTimer.GetChild(0).GetChild(timerBreakdownIndex).GetComponent<Text>().text = Main.Decode(GameGlobals.Game.currentTurn.abilityElemental.abilityName.ToString(), true, false) + ": " + GameGlobals.Game.currentTurn.abilityElemental.delay ;
                            break;
                    }
                    preferredWidth = Mathf.Max(preferredWidth, guiTimer.GetChild(0).GetChild(timerBreakdownIndex).GetComponent<Text>().preferredWidth);
                    guiTimer.GetChild(0).GetChild(timerBreakdownIndex).gameObject.SetActive(true);
                    timerBreakdownIndex++;
                }
                // Hides the rows left over from earlier turns, stopping before the last two
                // children so the total row and the final child are left alone.
                for (int i = timerBreakdownIndex; i < guiTimer.GetChild(0).childCount-2; i++) {
                    guiTimer.GetChild(0).GetChild(i).gameObject.SetActive(false);
                }
                guiTimer.GetChild(0).GetChild(guiTimer.GetChild(0).childCount - 2).GetComponent<Text>().text = "Total: " + GameGlobals.Game.currentTurn.GetTurnDelay();
                // The total row's width is padded by 40 before the comparison, so it can set the
                // panel width even when its text is not the widest.
                preferredWidth = Mathf.Max(preferredWidth, guiTimer.GetChild(0).GetChild(guiTimer.GetChild(0).childCount - 2).GetComponent<Text>().preferredWidth+40);
                Vector2 delta = guiTimer.GetChild(0).GetComponent<RectTransform>().sizeDelta;
                // The panel width is 88 plus half the widest text, so a widest row of 200 gives a
                // width of 188.
                delta.x = 88 + preferredWidth / 2;
                guiTimer.GetChild(0).GetComponent<RectTransform>().sizeDelta = delta;
                Vector3 pos = guiTimer.GetChild(0).transform.localPosition;
                // Moves the panel down 25 units per phase row: two phases give y = 84 - 50 = 34,
                // and zero phases give y = 84.
                pos.y = 84 - 25 * GameGlobals.Game.currentTurn.phaseOrder.Count;
                guiTimer.GetChild(0).transform.localPosition = pos;
            }

            // step buttons
            if (GameGlobals.Game.currentTurn.TurnCreature.player == Player.playerYou || GameGlobals.Game.isGhostMode) {
                // x is passed as the vertical position to DrawStepButton, so buttons stack upward
                // from 21 along the right edge. From the bottom, the order is learned abilities,
                // Basic Attack, a gap, Infuse Fount when present, elemental abilities, a smaller
                // gap, and Movement.
                int x = 21;
                int stepButtonHeight = LobbyManager.cam.pixelHeight - 200;
                // Iterates from slot 3 down to 0, so the highest slot present sits lowest. For
                // example, with two learned abilities, slots 3 and 2 are hidden, slot 1 goes at
                // 21, slot 0 at 66 and Basic Attack at 111.
                for (int i = 3; i >= 0; i--) {
                    // A creature with no entry in creatureAbilities has all four learned slots
                    // hidden, so Basic Attack takes y = 21.
                    if (Player.playerYou.creatureAbilities.ContainsKey(GameGlobals.Game.currentTurn.TurnCreature.creatureName) && Player.playerYou.creatureAbilities[GameGlobals.Game.currentTurn.TurnCreature.creatureName].Count > i) {
                        DrawStepButton(guiButtonsAttributeAbility[i], x, ActionType.Attribute_Ability, Player.playerYou.creatureAbilities[GameGlobals.Game.currentTurn.TurnCreature.creatureName][i]);
                        x += 45;
                    } else
                        guiButtonsAttributeAbility[i].SetActive(false);
                }
                // draw basic attack button
                DrawStepButton(guiButtonsAttributeAbility[4], x, ActionType.Attribute_Ability, AbilityName.Basic_Attack);

                // Basic Attack's button gets no 45-unit step of its own, so this 64 covers its
                // height plus the gap before the elemental group.
                x += 64;
                // draw infuse fount button
                guiButtonsElementalAbility[3].SetActive(false);
                // The Infuse Fount button is hidden first and shown only if a status on the turn
                // creature's tile is below Bake_End in the FountState order. The break ensures at
                // most one button is drawn even when several statuses qualify.
                foreach (FountStatus status in GameGlobals.Game.currentGame.GetTile(GameGlobals.Game.currentTurn.TurnCreature.tileCoord).tileStatusList) {
                    if (status.type < FountState.Bake_End) { // empower fount makes ability buttons into infuse fount
                        DrawStepButton(guiButtonsElementalAbility[3], x, ActionType.Elemental_Ability, AbilityName.Infuse_Fount);
                        x += 45;
                        break;
                    }
                }
                // Only the creature's first type, types[0], supplies elemental abilities, again
                // placed from slot 2 downward so that slot 0 ends up highest.
                for (int i = 2; i >= 0; i--) {
                    if (GameData.dictTypeAbilities[GameGlobals.Game.currentTurn.TurnCreature.types[0]].Count > i) {
                        DrawStepButton(guiButtonsElementalAbility[i], x, ActionType.Elemental_Ability, GameData.dictTypeAbilities[GameGlobals.Game.currentTurn.TurnCreature.types[0]][i]);
                        x += 45;
                    } else
                        guiButtonsElementalAbility[i].SetActive(false);
                }
                // A 19-unit gap separates the elemental group from the movement button at the top.
                x += 19;
                // step button for movement
                DrawStepButton(guiButtonMovement, x, ActionType.Movement, AbilityName.Movement);
            }

            // summon ability
            if (GameGlobals.Game.turnPhase == TurnPhase.SelectEnergy && GameGlobals.Game.abilityCurrent.abilityName == AbilityName.Summon_Creature) {
                // Each SummonCreatureButton is reinitialised on every DrawGui call while the
                // summon ability is selecting energy; the panel must have at least 30 children or
                // GetChild throws.
                guiCreatureSummonSelect.gameObject.SetActive(true);
                for (int i = 0; i < 30; i++) {
                    guiCreatureSummonSelect.GetChild(i).GetComponent<SummonCreatureButton>().Init();
                }
            } else
                guiCreatureSummonSelect.gameObject.SetActive(false);
        }
    }

    public void UpdateMouseTextVisible(bool a) {
        // Shows or hides only the in-battle number text; the lobby mouse box is handled separately
        // by UpdateMouseBoxVisible.
        guiMouseNumText.gameObject.SetActive(a);
    }

    public void UpdateMouseText(string s, Color c) {
        // Setting the text also makes it visible, so callers do not need a separate
        // UpdateMouseTextVisible(true).
        guiMouseNumText.gameObject.SetActive(true);
        guiMouseNumText.GetComponent<Text>().text = s;
        guiMouseNumText.GetComponent<Text>().color = c;
    }

    public void UpdateMouseBoxVisible(bool a) {
        // This method and the mouse box methods below pass straight through to the LobbyManager
        // singleton, which owns the shared mouse text box.
        LobbyManager.lobbyManager.UpdateMouseBoxVisible(a);
    }

    public void UpdateMouseBox(string a, string b, Sprite c) {
        LobbyManager.lobbyManager.UpdateMouseBox(a, b, c);
    }

    public void UpdateMouseBoxCreatureInfo(CreatureSpecies a, List<AbilityName> al) {
        LobbyManager.lobbyManager.UpdateMouseBoxCreatureInfo(a, al);
    }

    public void UpdateMouseBoxTileField(string s) {
        LobbyManager.lobbyManager.UpdateMouseBoxTileField(s);
    }

    public void AdjustMouseTextBox() {
        LobbyManager.lobbyManager.AdjustMouseTextBox();
    }

    /// <summary>
    /// Also handles if turn transitions because of timer
    /// </summary>
    public void AdjustTimer() {
        // reset all
        guiTimer.GetChild(1).rotation = Quaternion.identity;
        // Each call first hides the timer text, the bank text and the enemy indicator, then
        // re-enables only what the current case needs, so stale elements never linger between
        // phases.
        guiTimer.GetChild(2).gameObject.SetActive(false);
        guiTimer.GetChild(3).gameObject.SetActive(false);
        guiTimer.GetChild(6).gameObject.SetActive(false);
        // activate enemy action sprites
        if (GameGlobals.Game.creaturesTurnQueue[0].player != Player.playerYou) {
            // While the head of the queue belongs to another player, only the enemy indicator
            // shows and the countdown does not advance.
            guiTimer.GetChild(6).gameObject.SetActive(true);
        } else if (GameGlobals.Game.turnPhase == TurnPhase.ClockTicking || GameGlobals.Game.endTurnPressedRunning) {
            // do nothing, done ticking before new player turn
            // timer deactivated in DrawGUI
        } else {
            // The timer text shows, but the countdown only runs outside ExecuteMovement and
            // ExecuteAbility, so the display freezes while actions play out.
            guiTimer.GetChild(2).gameObject.SetActive(true);
            if (GameGlobals.Game.turnPhase != TurnPhase.ExecuteMovement && GameGlobals.Game.turnPhase != TurnPhase.ExecuteAbility) {
                Color timerColor;
                // The countdown is gated on the tutorial step being AttackPhys1 or later in the
                // enum order; before that, the timer never falls.
                if (LoadingScreen.loadingScreen.currentStep >= TutorialStep.AttackPhys1) {
                    timer -= Time.deltaTime;
                }
                if (timer < 0f)
                    timer = 0f;
                // On the first expiry with a bank, the whole bank moves into timer: a bank of 30
                // gives timer = 30, timerBankMax = 30 and bank = 0. On a later expiry with no
                // killed player, the turn is forced to SelectAbility, the flag is set, the bank
                // becomes 0.01, and the turn ends through the coroutine.
                if (timer <= 0f && !timerRanOut) {
                    if (GameGlobals.Game.creaturesTurnQueue[0].player.timerBank > 0f) {
                        timerBankMax = GameGlobals.Game.creaturesTurnQueue[0].player.timerBank;
                        timer = timerBankMax;
                        GameGlobals.Game.creaturesTurnQueue[0].player.timerBank = 0f;
                    } else if (GameGlobals.Game.killedPlayer == null) {
                        // auto game made
                        GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectAbility);
                        timerRanOut = true;
                        // A bank of 0.01 makes the bank branch below true again, so the bank text
                        // reads "+0" and the colour hue becomes timer / 60.
                        GameGlobals.Game.creaturesTurnQueue[0].player.timerBank = .01f;
                        StartCoroutine("EndTurnClickedCoroutine");
                    }
                }

                // While the bank remains, the hue is timer / 60: 30 s gives hue 0.5 and 0 s gives
                // hue 0. After the bank is spent, the colour is a fixed hue of 0.667 with
                // brightness timer / timerBankMax, so 15 of 30 seconds gives 0.5, and the text
                // turns yellow, then red below 10 s.
                if (GameGlobals.Game.creaturesTurnQueue[0].player.timerBank > 0f) {
                    guiTimer.GetChild(3).GetComponent<Text>().text = "+" + ((int)GameGlobals.Game.creaturesTurnQueue[0].player.timerBank).ToString();
                    timerColor = Color.HSVToRGB(timer / 60f, 1f, 1f);
                    guiTimer.GetChild(2).GetComponent<Text>().color = Color.white;
                } else {
                    timerColor = Color.HSVToRGB(0.667f, 1f, timer / timerBankMax);
                    guiTimer.GetChild(2).GetComponent<Text>().color = Color.yellow;
                    if (timer < 10f)
                        guiTimer.GetChild(2).GetComponent<Text>().color = Color.red;
                }

                // The font grows as time runs down: above 60 s it is 50, above 10 s it is 90, and
                // 10 s or less gives 120.
                if (timer > 60f) {
                    guiTimer.GetChild(2).GetComponent<Text>().fontSize = 50;
                } else if (timer > 10f) {
                    guiTimer.GetChild(2).GetComponent<Text>().fontSize = 90;
                } else {
                    guiTimer.GetChild(2).GetComponent<Text>().fontSize = 120;
                }
                TimeSpan t = TimeSpan.FromSeconds(timer);
                // Uses the colon form, so 75 s shows as "1:15" and 9 s as "9".
                guiTimer.GetChild(2).GetComponent<Text>().text = GetTimeSpanShortString(t, false);
                guiTimer.GetChild(2).rotation = Quaternion.identity;
                // sin(timer * π) completes one cycle every 2 seconds of timer. The text wobbles by
                // up to 5 degrees and child 1 by up to 40 degrees in the opposite direction.
                guiTimer.GetChild(2).Rotate(0f, 0f, Mathf.Sin(timer * Mathf.PI) * 5f);
                guiTimer.GetChild(1).rotation = Quaternion.identity;
                guiTimer.GetChild(1).Rotate(0f, 0f, -Mathf.Sin(timer * Mathf.PI) * 40f);
                guiTimer.GetChild(1).GetComponent<Image>().color = timerColor;
            }
        }
    }

    /// <summary>
    /// Hours appear only at one hour or more, and then seconds are dropped. Minutes are zero-padded
    /// from 600 s and seconds from 10 s. In colon form, 75 s gives "1:15", 65 s gives "1:05", 5 s
    /// gives "5", and 3725 s gives "1:02". In shorthand, 75 s gives "1m15s", 9 s gives "9s", and
    /// 3725 s gives "1h02m".
    /// </summary>
    public static string GetTimeSpanShortString(TimeSpan t, bool shortHand) {
        return (t.TotalHours >= 1 ? ((int)t.TotalHours).ToString() + (shortHand ? "h" : ":") : string.Empty) +
               ((t.Minutes > 0 || t.TotalHours >= 1) ? (t.TotalSeconds < 600 ? t.Minutes.ToString() : t.Minutes.ToString("D2")) + (shortHand ? "m" : string.Empty) : string.Empty) +
               (t.TotalHours < 1 ? (t.Minutes > 0 ? (shortHand ? string.Empty : ":") : string.Empty) + (t.TotalSeconds < 10 ? t.Seconds.ToString() : t.Seconds.ToString("D2")) + (shortHand ? "s" : string.Empty) : string.Empty);
    }

    /// <summary>
    /// draws step buttons for ability and movement, also sets them inactive if not corresponding action
    /// </summary>
    public void DrawStepButton(GameObject a, int vertPosition, ActionType s, AbilityName ab) {
        // Buttons show only during the SelectAbility and SelectEnergy phases. A shown button is
        // initialised for the current turn creature, then placed at the camera's right pixel edge
        // with its y taken from vertPosition.
        if (GameGlobals.Game.turnPhase == TurnPhase.SelectAbility || GameGlobals.Game.turnPhase == TurnPhase.SelectEnergy) {
            a.SetActive(true);
            StepButton b = a.GetComponent<StepButton>();
            b.Init(s, GameGlobals.Game.currentTurn.TurnCreature, ab);
            a.transform.position = new Vector3(LobbyManager.cam.pixelWidth, vertPosition);
            a.transform.localScale = Vector3.one;
        } else {
            a.SetActive(false);
        }
    }

    public void DrawCreatureQueuePanel(Transform t, Creature c, bool zones) {
        // Your creatures are drawn as themselves, while other players' creatures are drawn from
        // creSoulSwap for the face and health. The card is reparented under queue child 2 each
        // call and its QueueButton is pointed at the real creature c. An unseen enemy gets
        // GameData.unknownSprite.
        Creature c2 = c.player == Player.playerYou ? c : c.creSoulSwap;
        // set parent
        t.SetParent(guiQueue.GetChild(2));
        // set onclick script
        t.GetComponent<QueueButton>().creature = c;
        // set creature sprite
        t.GetChild(0).GetComponent<Image>().sprite = c.seenOnceByEnemy || c.player == Player.playerYou ? GameData.dictCreatureSpriteFace[c2.creatureName] : GameData.unknownSprite;
        // set card bg and health
        if (c.player == Player.playerYou || c.IsVisibleByEnemy()) {
            // set color of bg
            if (GameGlobals.Game.tileActive != null && c != null && c == GameGlobals.Game.tileActive.creature) {
                // Background priority is active tile first, then clicked, then hovered, then
                // black. A creature matching several tiles gets the first colour only, and the
                // active colour turns teal in ghost mode.
                if (GameGlobals.Game.isGhostMode) {
                    t.GetComponent<Image>().color = new Color(0f, .375f, .375f, 1f);
                } else {
                    t.GetComponent<Image>().color = new Color(0f, 0f, .5f, 1f);
                }
            } else if (GameGlobals.Game.tileClicked != null && c != null && c == GameGlobals.Game.tileClicked.creature) {
                t.GetComponent<Image>().color = new Color(.5f, 0f, .5f, 1f);
            } else if (GameGlobals.Game.tileHovered != null && c != null && c == GameGlobals.Game.tileHovered.creature) {
                t.GetComponent<Image>().color = new Color(.5f, 0f, 0f, 1f);
            } else {
                t.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
            }
            t.GetChild(1).GetComponent<Image>().sprite = c != null ? (c.player == Player.playerYou ? Resources.Load<Sprite>("Sprite/Gui/gui_spr_healthfrontally") : Resources.Load<Sprite>("Sprite/Gui/gui_spr_healthfrontenemy")) : GameData.emptySprite;
            // The bar's x scale is the health fraction, so 30 of 120 health scales it to 0.25.
            t.GetChild(1).transform.localScale = c != null ? new Vector3((float)c2.currentHealth / (float)c2.maxHealth, 1f) : Vector3.zero;
        } else {
            // An enemy creature that is not visible gets a black card and a zero-scale health bar,
            // so no health information shows.
            t.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
            t.GetChild(1).transform.localScale = Vector3.zero;
        }
        // Shows ticks until the creature's next turn relative to clock; a next tick of 140 with
        // clock at 100 shows "40". The text is green for your creatures and red for others.
        t.GetChild(2).GetComponent<Text>().text = (c.GetNextTurnTick() - clock).ToString();
        t.GetChild(2).GetComponent<Text>().color = c.player == Player.playerYou ?
            new Color(.5f, .75f, .5f, 1f) :
            new Color(1f, .5f, .5f, 1f);
    }

    /// <summary>
    /// draws tile popup panel, where stats means terrain stats are shown
    /// </summary>
    public void DrawTileInfoPanel(Transform p, Tile tile, bool stats = true) {
        // Picks the creature to display the same way as the queue cards: yourself as is, others
        // through creSoulSwap, and null when the tile or its creature is missing.
        Creature c = (tile == null || tile.creature == null) ? null : 
                     (tile.creature.player==Player.playerYou ? tile.creature : tile.creature.creSoulSwap);
        // Details fill only for your creatures or visible enemies; otherwise the else branch
        // blanks every slot, so a creature from an earlier draw does not remain.
        if (tile != null && tile.creature != null &&
            (tile.creature.player == Player.playerYou || tile.creature.IsVisibleByEnemy())) {
            p.GetChild(0).GetComponent<Image>().sprite = GameData.dictCreatureSprite[c.creatureName];
            // The Player species shows its owner's playerName instead of the creature's
            // nameString.
            p.GetChild(1).GetComponent<Text>().text = c.creatureName == CreatureSpecies.Player ? c.player.playerName : c.nameString;
            p.GetChild(4).GetComponent<Image>().sprite = c.player == Player.playerYou ?
                Resources.Load<Sprite>("Sprite/Gui/gui_spr_healthfrontally") :
                Resources.Load<Sprite>("Sprite/Gui/gui_spr_healthfrontenemy");
            p.GetChild(4).transform.localScale = new Vector3((float)c.currentHealth / (float)c.maxHealth, 1f);
            p.GetChild(5).GetComponent<Text>().text = c.currentHealth + " / " + c.maxHealth;
            p.GetChild(7).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconstrength");
            // Each stat is compared with the value ValueOfMaxKeyUpToVersion picks from the
            // species' table. Equal shows white, higher shows GameData.buffed, and lower shows
            // GameData.debuffed; a base of 5 with a current value of 7 shows as buffed.
            tempStrength = c.GetStrength();
            tempText = p.GetChild(8).GetComponent<Text>();
            tempText.text = tempStrength.ToString();
            if (tempStrength == GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureStrength[c.creatureName])) {
                tempText.color = Color.white;
            } else if (tempStrength > GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureStrength[c.creatureName])) {
                tempText.color = GameData.buffed;
            } else {
                tempText.color = GameData.debuffed;
            }
            p.GetChild(10).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconarmor");
            // Armor follows the same comparison against the species' armor table, reusing the
            // shared tempText field.
            tempArmor = c.GetArmor();
            tempText = p.GetChild(11).GetComponent<Text>();
            tempText.text = tempArmor.ToString();
            if (tempArmor == GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureArmor[c.creatureName])) {
                tempText.color = Color.white;
            } else if (tempArmor > GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureArmor[c.creatureName])) {
                tempText.color = GameData.buffed;
            } else {
                tempText.color = GameData.debuffed;
            }
            p.GetChild(13).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconmovement");
            // Movement range uses the same three-way colouring against the species' movement range
            // table.
            tempMovement = c.GetMovementRange();
            tempText = p.GetChild(14).GetComponent<Text>();
            tempText.text = tempMovement.ToString();
            if (tempMovement == GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureMovementRange[c.creatureName])) {
                tempText.color = Color.white;
            } else if (tempMovement > GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureMovementRange[c.creatureName])) {
                tempText.color = GameData.buffed;
            } else {
                tempText.color = GameData.debuffed;
            }
            p.GetChild(16).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_icondelay");
            p.GetChild(17).GetComponent<Text>().text = c.baseDelay.ToString();
            p.GetChild(19).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconalarm");
            Text t = p.GetChild(20).GetComponent<Text>();
            // Uses the same clock-relative tick count as the queue cards, so both labels agree.
            t.text = (c.GetNextTurnTick() - clock).ToString();
        } else {
            p.GetChild(0).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(1).GetComponent<Text>().text = string.Empty;
            p.GetChild(4).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(4).transform.localScale = Vector3.zero;
            p.GetChild(5).GetComponent<Text>().text = string.Empty;
            p.GetChild(7).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(8).GetComponent<Text>().text = string.Empty;
            p.GetChild(10).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(11).GetComponent<Text>().text = string.Empty;
            p.GetChild(13).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(14).GetComponent<Text>().text = string.Empty;
            p.GetChild(16).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(17).GetComponent<Text>().text = string.Empty;
            p.GetChild(19).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(20).GetComponent<Text>().text = string.Empty;
        }
        // terrain stats
        if (tile != null && stats) { 
            p.GetChild(22).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconterrain");
            // A tile that cannot be landed on shows "-" instead of a terrain cost.
            p.GetChild(23).GetComponent<Text>().text = tile.canLandOn ? tile.GetTerrainCost().ToString() : "-";
            p.GetChild(24).GetComponent<Text>().text = tile.terrainType.ToString();
        } else { // clear out old stats
            // Terrain slots are blanked when there is no tile or when stats is false, as with the
            // active tile holding another player's creature.
            p.GetChild(22).GetComponent<Image>().sprite = GameData.emptySprite;
            p.GetChild(23).GetComponent<Text>().text = string.Empty;
            p.GetChild(24).GetComponent<Text>().text = string.Empty;
        }
        // replace cards
        Transform cardHolder = p.GetChild(25);
        // Every call destroys all existing cards and rebuilds them. Unity's Destroy is deferred to
        // the end of the frame, so old and new cards sit under cardHolder together until then.
        foreach (Transform child in cardHolder) {
            Destroy(child.gameObject);
        }
        // Cards are built only for tiles that are currently visible, so a hidden tile shows an
        // empty card area.
        if (tile != null && tile.currentlyVisible) {
            if (tile.creature != null) {
                // status cards
                if (tile.creature.player == Player.playerYou || tile.creature.IsVisibleByEnemy()) {
                    int y = 0;
                    // Status cards fill columns of four at 40 units wide and 20 units tall, so y =
                    // 5 lands in column 1, row 1, at (40, -20).
                    foreach (CreatureStatus status in c.creatureStatusList) {
                        // Soul Swapped and Mirage statuses are not shown on other players'
                        // creatures.
                        if (c.player != Player.playerYou && (status.type == StatusEffect.Soul_Swapped || status.type == StatusEffect.Mirage))
                            continue;
                        GameObject statusA = Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_creatureinfostatus"));
                        statusA.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Status/sta_spr_" + Main.Decode(status.type.ToString(), false, true));
                        statusA.transform.SetParent(cardHolder);
                        statusA.transform.localPosition = new Vector3(y / 4 * 40, y % 4 * -20);
                        statusA.GetComponent<VarStatus>().creatureStatus = status;
                        // A negative num hides the counter and leaves the label empty.
                        statusA.transform.GetChild(0).GetComponent<Text>().text = status.num < 0 ? string.Empty : status.num.ToString();
                        y++;
                    }
                }
            }
            // tile cards
            List<FountStatus> cs = new List<FountStatus>(tile.tileStatusList);
            // A pitfall at count 2 is left out of this copy only, not the tile's own list.
            FountStatus pitfall = cs.Find(x => x.type == FountState.Pitfall);
            if (pitfall!=null && pitfall.num == 2)
                cs.Remove(pitfall); // banish countdown 2 does not display
            // Tile cards go in a single row at y = -148, 40 units apart, below the creature status
            // grid.
            for (int i = 0; i < cs.Count; i++) {
                FountStatus status = cs[i];
                GameObject statusA = Instantiate(Resources.Load<GameObject>("Sprite/Gui/gui_pnl_creatureinfostatus"));
                statusA.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Status/sta_spr_tile_" + Main.Decode(status.type.ToString(), false, true));
                statusA.transform.SetParent(cardHolder);
                statusA.transform.localPosition = new Vector3(i * 40, -148);
                statusA.GetComponent<VarStatus>().tileStatus = status;
                statusA.transform.GetChild(0).GetComponent<Text>().text = status.num < 0 ? string.Empty : status.num.ToString();
            }
        }
        // mouse hover callback
        if (tile != null && tile.creature != null) {
            // The hover scripts are updated only when the tile has a creature; otherwise they keep
            // the creature from the previous draw.
            foreach (MouseHover m in p.GetComponentsInChildren<MouseHover>()) {
                m.creature = c;
            }
        }
    }

    /// <summary>
    /// Toggle visible ghost turn sprite.
    /// Other sprites in general draw unless the time clock is ticking.
    /// </summary>
    public void ToggleGhostTurnTextActive(bool a) {
        // During the ClockTicking and EnemyAction phases, the ghost turn sprite is left in
        // whatever state it was in.
        if (GameGlobals.Game.turnPhase != TurnPhase.ClockTicking && GameGlobals.Game.turnPhase != TurnPhase.EnemyAction) {
            guiQueue.GetChild(8).gameObject.SetActive(a);
        }
    }

    public void ToggleEndTurnTextActive(bool a) {
        // The end-turn text can show only in SelectAbility, and the confirmation text is hidden on
        // every call, which resets the two-click sequence below.
        if (GameGlobals.Game.turnPhase == TurnPhase.SelectAbility) {
            guiTimer.GetChild(4).gameObject.SetActive(a);
        } else {
            guiTimer.GetChild(4).gameObject.SetActive(false);
        }
        guiTimer.GetChild(5).gameObject.SetActive(false);
    }

    /// <summary>
    /// Works as a two-click confirmation. The first valid click swaps the end-turn text for the
    /// confirmation text, and a click while the confirmation shows starts the coroutine. Clicks
    /// count only in SelectAbility with your creature at the head of the queue. When the game id is
    /// -1, a click counts only at tutorial step EndTurn2 or at or after EndTurn1.
    /// </summary>
    public void EndTurnClicked() {
        MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuClick);
        if (GameGlobals.Game.turnPhase == TurnPhase.SelectAbility && GameGlobals.Game.creaturesTurnQueue[0].player == Player.playerYou) {
            if (GameGlobals.Game.currentGame.id != -1 || LoadingScreen.loadingScreen.currentStep == TutorialStep.EndTurn2 || LoadingScreen.loadingScreen.currentStep >= TutorialStep.EndTurn1) {
                if (guiTimer.GetChild(5).gameObject.activeSelf) {
                    StartCoroutine("EndTurnClickedCoroutine");
                } else {
                    guiTimer.GetChild(4).gameObject.SetActive(false);
                    guiTimer.GetChild(5).gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Started by name, both from the confirmation click and from the timer expiry in AdjustTimer.
    /// At tutorial step EndTurn2 it first advances the tutorial box, then waits for
    /// GameGlobals.Game's EndTurnPressed coroutine, started with true.
    /// </summary>
    public IEnumerator EndTurnClickedCoroutine() {
        if (LoadingScreen.loadingScreen.currentStep == TutorialStep.EndTurn2) {
            LoadingScreen.loadingScreen.TutorialBoxClick();
        }
        yield return GameGlobals.Game.StartCoroutine("EndTurnPressed", true);
    }

    /// <summary>
    /// Sets both the sprite and the tint from the per-element tables in GameData, so the energy
    /// icon's look comes entirely from those two lookups.
    /// </summary>
    public static void SetImageToEnergyTypeSprite(Image a, ElementType e) {
        a.sprite = GameData.dictEnergySprite[e];
        a.color = GameData.energyColors[e];
    }
}
