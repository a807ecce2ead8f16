/*
 * Runs a UI overlay with an animated loading panel, an error panel and a step-by-step tutorial
 * box, plus coroutines that check the game version, server time and the current game's timers.
 * Awake keeps one instance in the static loadingScreen field. Start caches child transforms by
 * index, so the prefab's child order is part of the contract. SyncServerTime seeds serverTime and
 * Update advances it every frame, and CheckTimers compares the current game's forfeit time against
 * that running value. The tutorial works as a state machine: UpdateTutorialBox records the step
 * and lays out the box, and TutorialBoxClick reads currentStep to choose the next box or a hint
 * that waits for a player action.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake counts every object tagged "Loading", and a newly loaded copy destroys itself when another
/// already exists, so the static loadingScreen keeps pointing at the instance that set it. Start
/// expects child 0 to be the tutorial box root, child 1 the hint text, child 2 the loading panel
/// (its child 0 the label) and child 3 the error panel; reordering them breaks every lookup here.
/// Update adds unscaled delta time to serverTime, so the clock keeps running while Time.timeScale
/// is 0 and only drifts from the server between SyncServerTime calls.
/// </summary>
public class LoadingScreen:MonoBehaviour{public static LoadingScreen loadingScreen;public Transform transformTutorial;public Text textTutorial;public Transform transformLoading;public Transform transformError;public Text loadingText;public TutorialStep currentStep;public bool isLatestVersion;public static int boxWidth=320;public DateTime serverTime;void Awake(){if(GameObject.FindGameObjectsWithTag("Loading").Length>1){Destroy(gameObject);}else{loadingScreen=this;}}void Start(){transformTutorial=transform.GetChild(0);textTutorial=transform.GetChild(1).GetComponent<Text>();transformLoading=transform.GetChild(2);transformError=transform.GetChild(3);loadingText=transformLoading.GetChild(0).GetComponent<Text>();}void Update(){serverTime=serverTime.AddSeconds(Time.unscaledDeltaTime);
// Half-second steps cycle through three labels. For example, at 1.7 s, 1.7*2 = 3.4, which
// truncates to 3, and 3 % 3 = 0 gives "Loading..". CheckIfLatestVersion treats the count of known
// versions as the local version number and compares it with the value the server returns.
// CheckTimers refreshes the current game's times first, then acts only for a real game (id > -1)
// that has no loser yet and whose winner is recorded or whose forfeit time is before serverTime.
switch((int)(Time.realtimeSinceStartup*2)%3){case 0:loadingText.text="Loading..";break;case 1:loadingText.text="Loading...";break;case 2:loadingText.text="Loading.";break;}}public IEnumerator CheckIfLatestVersion(){yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetLatestVersion");isLatestVersion=GameData.versions.Count==Database.latestVersion;if(!isLatestVersion)DatabaseError("Download latest version at:\nwww.latest-release.example");}public IEnumerator SyncServerTime(){yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetServerTime");serverTime=Database.getServerTimeResult;}public IEnumerator CheckTimers(){yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetGameTime",GameGlobals.Game.currentGame);if(GameGlobals.Game.currentGame.id>-1&&GameGlobals.Game.killedPlayer==null&&(GameGlobals.Game.currentGame.playerWinnerID!=0||GameGlobals.Game.currentGame.timeGameForfeit.CompareTo(serverTime)<0))
{
// The loser is the one who is not the recorded winner, else the forfeiting player: the one whose
// turn it is, i.e. whose account is up next. EndGame is
// started by name, so renaming it would break this call without any compile error. In SetVisible,
// int Random.Range excludes its upper bound, so species 1 to 30 are picked and 0 never is. Every
// value in that range must have a sprite in the dictionary. On hide, the lobby menu is toggled
// only if the nested lobby child is active, which closes a menu that is still open.
GameGlobals.Game.killedPlayer=GameGlobals.Game.currentGame.playerWinnerID!=0?(GameGlobals.Game.currentGame.player1.accountID==GameGlobals.Game.currentGame.playerWinnerID?GameGlobals.Game.currentGame.player2:GameGlobals.Game.currentGame.player1):GameGlobals.Game.currentGame.player1.accountID==GameGlobals.Game.currentGame.accountUpNextID?GameGlobals.Game.currentGame.player1:GameGlobals.Game.currentGame.player2;GameGlobals.Game.StartCoroutine("EndGame");}}public void SetVisible(bool visible){transformLoading.gameObject.SetActive(visible);if(visible){transformLoading.GetChild(1).GetComponent<Image>().sprite=GameData.dictCreatureSprite[(CreatureSpecies)UnityEngine.Random.Range(1,31)];}else if(LobbyManager.lobbyManager!=null&&LobbyManager.lobbyManager.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.activeSelf){LobbyManager.lobbyManager.ToggleMenu();}}public  void DatabaseError(string message){transformError.gameObject.SetActive(true);
// Child 1 of the error panel holds the message. DatabaseErrorRemove only hides the panel and
// leaves the last message in place, so the next DatabaseError call overwrites it.
transformError.GetChild(1).GetComponent<Text>().text=message;
}public  void DatabaseErrorRemove(){transformError.gameObject.SetActive(false);}public IEnumerator UpdateTutorialBox(TutorialStep step){transformTutorial.gameObject.SetActive(true);currentStep=step;string tutorial=string.Empty;Vector2 anchor=Vector2.zero,pos=Vector2.zero;
// currentBox picks which of the box's first eight children to show, and -1 shows none. A step with
// no case below, such as Tiles3 or Turn2, keeps an empty text, a zero anchor and position, and
// currentBox 0, so child 0 would still be shown.
int currentBox=0;switch(step){case TutorialStep.Intro:
tutorial="Welcome to Animancers!\n\nAnimancers is a turn-based strategy game where the objective is to defeat the opposing player.  You and your opponent have the ability to summon other creatures to assist you in battle!\n\nClick this box to proceed...";anchor=new Vector2(0,0);pos=new Vector2(Screen.width/2-boxWidth/2,Screen.height/2-100);currentBox=-1;
// The centred steps anchor to the bottom-left and subtract half of boxWidth from half the screen
// width. On a 1920-wide screen that gives 960 - 160 = 800, which puts the 320-wide box in the
// middle, with its bottom edge 100 units below the vertical centre.
break;
// The top-left anchored steps measure from the screen's top-left corner, so a negative y moves the
// box down. Tiles1, Tiles2 and Tiles5 sit at -90, -260 and -430, each 170 lower than the one
// before, and all of them show box 7.
case TutorialStep.Tiles1:
tutorial="The game is played on a randomly generated map of hexagonal tiles.  The three info boxes on the left side of your screen show details about certain tiles on the map, as well as any creatures on those tiles.\n\n"+"The blue info box shows information about the active creature, which is currently you!  On the map, you can see that the tile you are standing on has a blue ring, indicating that this is the active creature.\n\n"+"(If you can't see your creature, right click on the map and drag to move the camera, or use the mouse scroll wheel to zoom.)\n\n"+"If you hover your mouse over the different sections of the panel, you can see what each stat represents.\n\n"+"Click this box to proceed...";anchor=new Vector2(0,1);pos=new Vector2(220,-90);currentBox=7;
break;
case TutorialStep.Tiles2:
tutorial="The purple box contains information about the tile that you've selected with your cursor.  You haven't selected a tile yet, so the box is empty.\n\n"+"Try selecting your creature on the map by left-clicking on their tile, so their information shows up in this box.\n\n"+"Click this box to proceed...";
anchor=new Vector2(0,1);pos=new Vector2(220,-260);currentBox=7;
break;
case TutorialStep.Tiles4:
tutorial="Your creature's information is now displayed here.  You'll notice that the same tile, and therefore the same creature, are shown in the info boxes for both the active tile (blue) and the selected tile (purple).";
anchor=new Vector2(0,1);pos=new Vector2(220,-260);currentBox=7;
break;
case TutorialStep.Tiles5:
tutorial="This info box shows information about the tile your mouse is hovering over.  Like the other two info boxes, it will also show information about the creature on the tile, if there is one.\n\n"+"When you clicked the tile that your creature is on, your mouse was also hovering over it, so this box, too, is showing information about your creature's tile.";
anchor=new Vector2(0,1);pos=new Vector2(220,-430);currentBox=7;
break;
// Turn-queue steps use the top-left anchor at (170,-140) and show box 0.
case TutorialStep.TurnsAndPhases1:
tutorial="In the upper-left is the \"turn queue\", which contains a box for each creature on the map.  Currently, the only two creatures on the map are you and the opposing Animancer, whose box contains a \"?\" because you have not yet seen them on the map.  The order of the creatures in the queue determines the order in which they take their turns, starting with the leftmost creature.";
anchor=new Vector2(0,1);pos=new Vector2(170,-140);currentBox=0;
break;
case TutorialStep.TurnsAndPhases2:
tutorial="A creature's turn consists of up to three phases, which can be done in any order.  The three phases are:\n\n- Movement phase\n- Elemental ability phase\n- Attribute ability phase\n\n"+"Each phase in a creature's turn will increase the delay until their next turn.  This delay is measured in \"ticks\" of the game clock, which begins ticking after each turn until the next creature is up.\n\n"+"The amount of ticks until each creature's next turn is displayed in their turn queue box.  For example, there are 0 ticks until your next turn (which is happening right now), and 12 ticks until the opposing Animancer's next turn.";
anchor=new Vector2(0,1);pos=new Vector2(170,-140);currentBox=0;
break;
// With anchor and pivot at (1,0), the box's bottom-right corner is placed relative to the screen's
// bottom-right corner, so x = -300 moves it left and y = 160 moves it up.
case TutorialStep.Turn1:
tutorial="Let's try taking our first turn.  Click the \"Movement\" button to begin your movement phase, and then click the fount tile (the tile with green energy) to move there.\n\n"+"If you are in the middle of a turn phase, you can right-click to go back and select a new phase.\n\n"+"Click this box to close it and begin your turn.";
anchor=new Vector2(1,0);pos=new Vector2(-300,160);currentBox=3;
break;
// The species name is built at runtime from CreatureSpecies.Dragon through Main.Decode each time
// it appears, so the text shows whatever that call returns for that name.
case TutorialStep.Chi1:
tutorial="Great!  Our next phase for this turn is going to be the elemental ability phase.  \"Summon Creature\" is an elemental ability, so we're going to use it to summon a "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+".\n\n"+"To use most of the game's abilities, you must collect and spend elemental life force energy, known as \"chi\".  Chi is gathered using fount tiles on the map, like the tile you just moved to.\n\n"+"Founts start the game inactive, but by infusing them with chi, your creatures can capture them and harness their power to generate chi during each tick of the game clock.";
anchor=new Vector2(1,0);pos=new Vector2(-300,85);currentBox=4;
break;
case TutorialStep.Chi2:
tutorial="There are 4 basic types of chi: Earth, Sky, Fire, and Water.  These are the types produced by founts.\n\n"+"Furthermore, there are 6 advanced types of chi: Forest, Decay, Machine, Frost, Desert, and Astral.  These types of chi are created by combining two basic types.";
anchor=new Vector2(1,0);pos=new Vector2(-300,85);currentBox=4;
break;
// Chi3 keeps the Chi1 and Chi2 placement and box 4, so the box stays in the same spot across the
// three chi steps while only its text and height change.
case TutorialStep.Chi3:
tutorial="The fusion of basic chi types to create advanced types is done automatically when you use abilities that require advanced chi types.  For example, an ability that costs 10 Forest chi will consume 5 Earth + 5 Water chi, and an ability that costs 15 Frost chi will consume 8 Sky + 8 Water chi, with 1 Frost chi left over to use on other abilities.\n\n"+"Your chi totals for all 10 types, as well as the amount of each type produced per tick, can be found here in the lower-right corner.  Hover over them in-game to review the type combinations.\n\n"+"Notice that you have twice as much of each advanced type to spend, compared to each of the four basic types.  This is because 1 basic + 1 basic = 2 advanced.";
anchor=new Vector2(1,0);pos=new Vector2(-300,85);currentBox=4;
break;
case TutorialStep.Turn3:
tutorial="Click the \"Summon Creature\" button, and then select \""+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"\" in the menu.  Notice that the chi cost (20 Frost) is shown next to the creature's name.\n\n"+"Choose the tile where you want to summon your creature (again, only glowing red tiles can be targeted) and click it to execute your ability.";
anchor=new Vector2(1,0);pos=new Vector2(-300,110);currentBox=3;
break;
// Creatures1 goes back to the top-left turn-queue placement with box 0, matching TurnsAndPhases1.
case TutorialStep.Creatures1:
tutorial="Well done!  You'll notice that your "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+" has appeared in the turn queue, in the upper-left of your screen.  The "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s initial delay in the queue is equal to its \"base delay\", which is a minimum amount of delay added to every creature's turn.\n\n"+"In the purple tile info box (which shows information about the tile your mouse is hovering over) you can see that the "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s base delay is 3 (the blue clock),  and the number of ticks until its next turn, as seen in the turn queue, is also 3 (the yellow bell).";
anchor=new Vector2(0,1);pos=new Vector2(170,-140);currentBox=0;
break;
case TutorialStep.Creatures3:
tutorial="Keep in mind that, because Frost is an advanced chi type, your creature was created by combining its related basic chi types (Sky and Water) the moment you cast your spell, in order to pay the spell cost.\n\n"+"Since the cost was 20 Frost chi, 10 Sky and 10 Water chi were actually consumed, which affects your capacity to create other advanced chi types that require either Sky or Water chi.\n\n"+"Of course, the only advanced type that does not require Sky or Water chi must require the other two basic types, Earth and Fire.  These two basic types combine to create Decay chi, and you can see that the potential Decay chi at your disposal (next to the purple skull) is higher than the other five advanced types.\n\n"+"50 Earth chi\n+ 50 Fire chi\n= 100 Decay chi\n\n"+"40 Sky chi or 40 Water chi\n+ anything else\n= 80 chi at most.";
anchor=new Vector2(1,0);pos=new Vector2(-300,85);currentBox=4;
break;
case TutorialStep.Creatures4:
tutorial="You'll also notice that the ability \"Infuse Fount\" (which appears after a creature moves onto a fount) is now disabled.  This is because Infuse Fount is an elemental ability, like Summon Creature, and the elemental ability phase can only occur once per turn.\n\n"+"We can still use our attribute ability (Basic Attack), but since there are no enemies nearby to attack, we'll just end our turn now.";
anchor=new Vector2(1,0);pos=new Vector2(-300,95);currentBox=3;
break;
// The EndTurn steps use the top-right anchor (1,1): x = -450 moves the box left from the right
// edge and y = -15 sits just below the top, and both show box 2.
case TutorialStep.EndTurn1:
tutorial="The delay for each phase of this turn (as well as your creature's \"base delay\", which is taken every turn automatically) can be seen next to the timer in the upper-right.\n\n"+"Notice how the \"Summon Creature\" ability has a delay of 20 ticks, which can be seen on both the ability button in the lower-right, and the delay counter in the upper-right.\n\n"+"Once your creature's turn is over, the total delay of this turn will determine their placement in the turn queue in the upper-left; the placement is indicated by a yellow arrow.";
anchor=new Vector2(1,1);pos=new Vector2(-450,-15);currentBox=2;
break;
case TutorialStep.EndTurn15:
tutorial="Unlike the game clock, the timer (the hourglass in the far upper-right) counts down in real time.  The timer will give you 20 seconds to complete each turn.\n\n"+"If the timer hits 0, you will begin using seconds from your timer bank (the number below the timer).  If you run out of seconds from your timer bank, your turn will automatically end.\n\n"+"If you end your turn early, the amount of seconds remaining on the timer is added to your timer bank, with a maximum of 99.\n\n"+"The timer is frozen right now, but it will be enabled later on.\n\n"+"End your turn by double clicking on the timer.";
anchor=new Vector2(1,1);pos=new Vector2(-450,-15);currentBox=2;
break;
// Turn5 uses the top-left anchor but with x = 240 instead of 170, and shows box 0.
case TutorialStep.Turn5:
tutorial="Now that the turn is over, the active creature has been placed in the turn queue, and the clock will tick down to the next creature's turn.  The next creature in the queue is the "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+" you just summoned, whose initial delay in the queue is equal to its base delay of 3 ticks.  The clock will tick 3 times, and then it will be "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s turn.";
anchor=new Vector2(0,1);pos=new Vector2(240,-140);currentBox=0;
break;
case TutorialStep.Creatures5:
tutorial="It is now your "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s turn!  This means that they are now the active creature (shown in the blue info box).";
anchor=new Vector2(0,1);pos=new Vector2(220,-90);currentBox=7;
break;
case TutorialStep.Creatures6:
tutorial="All creatures of the same elemental type share the same elemental abilities.  For example, since "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s elemental type is Frost, its elemental abilities are Snowfall, Chill, and Frostbite.";
anchor=new Vector2(1,0);pos=new Vector2(-300,320);currentBox=3;
break;
case TutorialStep.Creatures7:
tutorial="A creature's three attribute types, on the other hand, correspond to its physical attributes.  For example, "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+"'s three attribute types are Winged, Breath, and Serpentine.\n\n"+"The three attribute types of a creature determine the attribute abilities it can use.  Each attribute type corresponds to 3 attribute abilities.  For example, all Winged type creatures (including "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+") can learn Take Flight, Aerial Assault, and Wingflap Flurry, and all Breath type creatures can learn Desolation, Corrosive Breath, and Impure Belch.\n\n"+"This means that, in addition to \"Basic Attack\" (which is a universal costless attribute ability), there are 9 total attribute abilities that a creature can learn.  However, a creature can only remember 4 attribute abilities at a time, excluding their Basic Attack.\n\n"+"After this tutorial, on the main menu screen, you can choose which attribute abilities each of your creatures uses.";
anchor=new Vector2(1,0);pos=new Vector2(-300,120);currentBox=3;
break;
// Terrain1 returns to box 7 at (220,-215), between the Tiles2 and Tiles5 heights.
case TutorialStep.Terrain1:
tutorial="Each hexagonal tile has a \"terrain type\", such as Plain, Sea, Beach, etc.  The terrain type of a tile determines how many movement points a creature must spend to move onto that tile during their movement phase.  For example, it takes 2 movement points to move onto a Beach tile.\n\n"+"Each creature has a maximum amount of movement points that they can spend on their movement phase.  The delay from the movement phase equals the amount of movement points spent during that phase.  Your creature will automatically take the shortest path to the destination tile, but you can draw a different movement path instead by holding down the mouse button.";
anchor=new Vector2(0,1);pos=new Vector2(220,-215);currentBox=7;
break;
// Terrain2 uses the same centring formula as Intro but sits only 50 units below centre, and with
// currentBox -1 no child is shown.
case TutorialStep.Terrain2:
tutorial="Now, you can practice moving, using abilities, summoning creatures, and capturing founts.  When you are ready, the enemy Animancer is waiting for you on the other end of the map.  Defeat them to end the game and finish the tutorial.  Good luck!";
anchor=new Vector2(0,0);pos=new Vector2(Screen.width/2-boxWidth/2,Screen.height/2-50);currentBox=-1;
break;
// Freedom2 uses the bottom-right anchor and box 3, the same placement as Creatures7.
case TutorialStep.Freedom2:
tutorial="One more thing!  Since you are on a fount tile, it might be a good idea to capture this fount before you move, by infusing it with chi.  When you infuse a fount, it produces chi for you during every tick of the clock.\n\n"+"Infusing the same fount multiple times will have a higher chi cost, but produce +1 more chi per tick for each infusion.  You can also capture your opponent's founts by infusing them with energy.\n\n"+"It would be a good idea to infuse this fount with either Sky or Water chi, since your "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+" is a Frost creature, and most of its abilities will use Frost chi (which is a combination of Sky and Water chi).\n\n"+"The timer in the upper-right will also be enabled from now on, so pay attention!  If you run out of time, your turn will automatically end.";
anchor=new Vector2(1,0);pos=new Vector2(-300,120);currentBox=3;
break;
}
// Children 0 to 7 are the indicator boxes and child 8 is the text, so the loop stops at 8 to hide
// every indicator without hiding the text.
for(int i=0;i<8;i++)
transformTutorial.GetChild(0).GetChild(i).gameObject.SetActive(false);
// With currentBox at -1 all eight stay hidden, which is how the centred Intro and Terrain2 boxes
// appear without an indicator.
if(currentBox>-1)
transformTutorial.GetChild(0).GetChild(currentBox).gameObject.SetActive(true);
// Setting anchorMin, anchorMax and pivot to the same corner makes anchoredPosition the distance
// between that screen corner and the same corner of the box. When the height changes later, the
// box grows away from that corner instead of moving.
transformTutorial.GetChild(0).GetComponent<RectTransform>().anchorMax=anchor;
transformTutorial.GetChild(0).GetComponent<RectTransform>().anchorMin=anchor;
transformTutorial.GetChild(0).GetComponent<RectTransform>().pivot=anchor;
transformTutorial.GetChild(0).GetComponent<RectTransform>().anchoredPosition=pos;
// Scaling to zero hides the box while its new text is set. Waiting for the end of the frame lets
// the text child's size settle before the next line reads its height.
transformTutorial.GetChild(0).GetChild(8).GetComponent<Text>().text=tutorial;transformTutorial.GetChild(0).GetComponent<RectTransform>().localScale=Vector3.zero;yield return new WaitForEndOfFrame();
// The box takes the fixed boxWidth and the text height plus 32, so text 200 tall gives a 320 by
// 232 box, and then its scale returns to 1. TutorialBoxClick hides the box and hint first, then
// advances by currentStep. UpdateTutorialBox runs synchronously up to its first yield, so it sets
// currentStep before StartCoroutine returns. It is started by name, so renaming it breaks these
// calls without a compile error.
transformTutorial.GetChild(0).GetComponent<RectTransform>().sizeDelta=new Vector2(boxWidth,transformTutorial.GetChild(0).GetChild(8).GetComponent<RectTransform>().sizeDelta.y+32);transformTutorial.GetChild(0).GetComponent<RectTransform>().localScale=new Vector3(1,1,1);}public void ResetTutorial(){transformTutorial.gameObject.SetActive(false);textTutorial.gameObject.SetActive(false);}public void TutorialBoxClick(){ResetTutorial();switch(currentStep){case TutorialStep.Intro:if(Account.myAccount.accountSettings.firstLogin){Account.myAccount.accountSettings.firstLogin=false;
// Only on the first login the flag is cleared and saved through the Database object's coroutine,
// which is started and not awaited, while the tutorial moves on at once.
Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings",Account.myAccount.accountSettings);
}StartCoroutine("UpdateTutorialBox",TutorialStep.Tiles1);break;case TutorialStep.Tiles1:StartCoroutine("UpdateTutorialBox",TutorialStep.Tiles2);
// Tiles2 opens no box. It sets an in-between step and shows a hint for the player's action, and
// only a later call made while currentStep is Tiles3 opens the Tiles4 box. Turn1, Turn3,
// EndTurn15, Turn5 and Terrain2 follow the same pattern.
break;case TutorialStep.Tiles2:currentStep=TutorialStep.Tiles3;
textTutorial.gameObject.SetActive(true);
// Tiles3 is only ever set by the Tiles2 branch, so this case is reached on the call that follows
// the player's selection.
textTutorial.text="Select your creature with the left mouse button";break;case TutorialStep.Tiles3:StartCoroutine("UpdateTutorialBox",TutorialStep.Tiles4);
break;case TutorialStep.Tiles4:StartCoroutine("UpdateTutorialBox",TutorialStep.Tiles5);
break;case TutorialStep.Tiles5:StartCoroutine("UpdateTutorialBox",TutorialStep.TurnsAndPhases1);
break;case TutorialStep.TurnsAndPhases1:StartCoroutine("UpdateTutorialBox",TutorialStep.TurnsAndPhases2);
break;case TutorialStep.TurnsAndPhases2:StartCoroutine("UpdateTutorialBox",TutorialStep.Turn1);
// Turn2 means the move to the fount is pending, and the next call with that step opens Chi1.
break;case TutorialStep.Turn1:currentStep=TutorialStep.Turn2;
textTutorial.gameObject.SetActive(true);
textTutorial.text="Move to the nearest fount (energy-emitting tile)";break;case TutorialStep.Turn2:StartCoroutine("UpdateTutorialBox",TutorialStep.Chi1);
break;case TutorialStep.Chi1:StartCoroutine("UpdateTutorialBox",TutorialStep.Chi2);
break;case TutorialStep.Chi2:StartCoroutine("UpdateTutorialBox",TutorialStep.Chi3);
break;case TutorialStep.Chi3:StartCoroutine("UpdateTutorialBox",TutorialStep.Turn3);
// Turn4 waits for the summon, and the next call then opens Creatures1.
break;case TutorialStep.Turn3:currentStep=TutorialStep.Turn4;
textTutorial.gameObject.SetActive(true);
textTutorial.text="Summon a "+Main.Decode(CreatureSpecies.Dragon.ToString(),true,false)+" (Frost type creature)";break;case TutorialStep.Turn4:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures1);
break;case TutorialStep.Creatures1:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures3);
break;case TutorialStep.Creatures3:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures4);
break;case TutorialStep.Creatures4:StartCoroutine("UpdateTutorialBox",TutorialStep.EndTurn1);
break;case TutorialStep.EndTurn1:StartCoroutine("UpdateTutorialBox",TutorialStep.EndTurn15);
// EndTurn2 waits for the turn to end, and the next call then opens Turn5.
break;case TutorialStep.EndTurn15:currentStep=TutorialStep.EndTurn2;
textTutorial.gameObject.SetActive(true);
textTutorial.text="End your turn by clicking twice on the timer";break;case TutorialStep.EndTurn2:StartCoroutine("UpdateTutorialBox",TutorialStep.Turn5);
// Turn6 waits for the clock to reach the next creature, and the next call then opens Creatures5.
break;case TutorialStep.Turn5:currentStep=TutorialStep.Turn6;
textTutorial.gameObject.SetActive(true);
textTutorial.text="Wait for the next creature's turn";break;case TutorialStep.Turn6:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures5);
break;case TutorialStep.Creatures5:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures6);
break;case TutorialStep.Creatures6:StartCoroutine("UpdateTutorialBox",TutorialStep.Creatures7);
break;case TutorialStep.Creatures7:StartCoroutine("UpdateTutorialBox",TutorialStep.Terrain1);
break;case TutorialStep.Terrain1:StartCoroutine("UpdateTutorialBox",TutorialStep.Terrain2);
// Freedom1 leaves the player free to play with only the hint showing, and the next call opens the
// Freedom2 box.
break;case TutorialStep.Terrain2:currentStep=TutorialStep.Freedom1;
textTutorial.gameObject.SetActive(true);
// Unlike the other steps that open a box, Freedom1 shows the hint again right after ResetTutorial
// hid it, so the hint and the Freedom2 box are visible together.
textTutorial.text="Find and defeat the enemy Animancer";break;case TutorialStep.Freedom1:StartCoroutine("UpdateTutorialBox",TutorialStep.Freedom2);
textTutorial.gameObject.SetActive(true);
// End has no case, so any later call only hides the box and the hint and then does nothing else.
textTutorial.text="Find and defeat the enemy Animancer";break;case TutorialStep.Freedom2:currentStep=TutorialStep.End;
textTutorial.gameObject.SetActive(true);
textTutorial.text="Find and defeat the enemy Animancer";break;}}}
