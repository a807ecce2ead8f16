/*
 * Runs the main menu scene. Awake sends a visitor with an empty username or password back to the
 * login scene; otherwise it caches the canvas and camera and switches on the lobby. Start then
 * runs Init, which loads the account into the static Account.myAccount before it builds the games
 * list and creature buttons, and then either starts the tutorial or hides the tutorial panels.
 * Database calls are coroutines that leave their results in static Database fields, so each result
 * is read only after its yield returns. Games are launched through LobbyManager.newGameTemp, which
 * the game scene loaded by LoadGame picks up.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : Coroutines
{
	/// <summary>
	/// Set in Start, not Awake, so it stays unset when Awake has already redirected to login.
	/// </summary>
	public static MainMenuManager manager; // this

	public static GameObject canvas;

	string loginMenu = "Login";

	void Awake()
	{
		// if the player isn't logged in
		if (SessionCredentials.username.Equals(string.Empty) || SessionCredentials.password.Equals(string.Empty))
		{
			Application.LoadLevel(loginMenu);
			// The scene is being replaced, so none of the menu objects below are looked up.
			return;
		}

		canvas = GameObject.Find("Canvas");
		LobbyManager.cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		GameObject.Find("LobbyManagerHolder").transform.GetChild(0).gameObject.SetActive(true);
		MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicMenu] = FadeMode.FadeOut;
	}

	// Use this for initialization
	void Start()
	{
		manager = this;
		// The lobby holder survives LoadLevel into the game scene, so LogOut has to destroy it
		// explicitly before it returns to login.
		DontDestroyOnLoad(LobbyManager.lobbyManager.transform.parent.gameObject);
		Turn.isInstantTurn = false;
		LoadingScreen.loadingScreen.currentStep = TutorialStep.End;
		LoadingScreen.loadingScreen.ResetTutorial();
		StartCoroutine("Init");
	}

	public IEnumerator Init()
	{
		// acquire the account information and save it into the myAccount variable
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetAccountByUsername", SessionCredentials.username);
		// Read only after the request coroutine has finished; every later step depends on
		// Account.myAccount.
		Account.myAccount = Database.getAccountResult;
		// now init the lobby
		LobbyManager.lobbyManager.Init();
		// now load the menu
		yield return StartCoroutine("LoadGamesList");

		LoadCreaturesList();

		// Clears any lobby entry this account still holds.
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("RemoveAccountLobbyForAccountSend", Account.myAccount.accountID);

		if (Account.myAccount.accountSettings.firstLogin)
		{
			StartTutorial();
		}
		else
		{
			// activate the menu so that when returning to it from a game, the tutorial won't get messed up
			canvas.transform.GetChild(2).gameObject.SetActive(false);
			// On a later visit, such as coming back from a game, the tutorial panels at canvas
			// children 2 and 3 stay hidden and the loading screen is dropped.
			canvas.transform.GetChild(3).gameObject.SetActive(false);
			LoadingScreen.loadingScreen.SetVisible(false);
		}
	}

	// Update is called once per frame
	void Update()
	{
		// use right click to go back to main menu
		if (Input.GetMouseButtonUp(1) && MenuTutorial.currentPage == 0)
		{
			// Only allowed while the menu tutorial is on its first page.
			BackToMainMenu();
		}
	}

	public void StartTutorial()
	{
		// Builds the tutorial board locally. Game, player ids and the opponent's account id are
		// all -1, so nothing refers to a stored game.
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

		// Passing -1 makes LoadGame skip the database fetch, so newGameTemp stays the board built
		// above.
		StartCoroutine("LoadGame", -1);
	}

	public void BackToMainMenu()
	{
		// post up the main menu and turn off everything else
		GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
		// Child 1 stays shown and children 2 to 4 are hidden.
		GameObject.Find("Canvas").transform.GetChild(2).gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.GetChild(3).gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.GetChild(4).gameObject.SetActive(false);
		if (MenuTutorial.menuTutorial != null)
		{
			MenuTutorial.menuTutorial.ResetPage();
		}
		// Rebuilds the creature buttons so they show the account's current ability choices.
		LoadCreaturesList();
	}

	public void getSomethingFromServerLaunched()
	{
		acquireVersion();
	}

	public void disconnectLaunched()
	{
		SessionCredentials.ResetSessionData();
		Application.LoadLevel(loginMenu);
	}

	public IEnumerator LoadGamesList()
	{
		GameObject gameholder = GameObject.Find("opponents");
		if (gameholder != null)
		{
			// Child 0 is shown while the request runs and hidden once it's done. The clear loop
			// below starts at 1, so child 0 is kept.
			gameholder.transform.GetChild(0).gameObject.SetActive(true);

			// Reset first so the loop below never reads entries left from an earlier call.
			Database.getGamesForAccountResult = new List<GameListEntry>();
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetGamesForAccountRequest", Account.myAccount.accountID);

			// move the games waiting on the opponent to the end of the list
			List<GameListEntry> games = new List<GameListEntry>();
			foreach (GameListEntry ag in Database.getGamesForAccountResult)
			{
				if (ag.nextPlayerAccountID != Account.myAccount.accountID)
				{
					games.Add(ag);
				}
			}
			foreach (var x in games)
			{
				// Games waiting on the opponent are moved to the end in their original order. For
				// example, [A mine, B theirs, C mine] becomes [A, C, B].
				Database.getGamesForAccountResult.Remove(x);
				Database.getGamesForAccountResult.Add(x);
			}

			// remove all old games
			for (int i = 1; i < gameholder.transform.childCount; i++)
			{
				// we don't need to save anything so just shred every one old and make new ones
				DestroyObject(gameholder.transform.GetChild(i).gameObject);
			}
			// Destroy only takes effect at the end of the frame, so childCount and the indexes
			// stay stable during the loop above.
			gameholder.transform.GetChild(0).gameObject.SetActive(false);

			// spawn in new games
			for (int i = 0; i < Database.getGamesForAccountResult.Count; i++)
			{
				var obj = Database.getGamesForAccountResult[i];
				string str = string.Empty;
				// now check to see who's turn it is
				if (obj.nextPlayerAccountID == Account.myAccount.accountID)
				{
					// The forfeit deadline is checked first. If it has passed, it outranks an
					// expired turn, so that game shows as a defeat on my turn or a victory on the
					// opponent's.
					if (obj.timeGameForfeit.Subtract(LoadingScreen.loadingScreen.serverTime) < TimeSpan.Zero)
					{
						str = "Defeat... (out of time)";
					}
					else if (obj.timeNextTurnExpire.Subtract(LoadingScreen.loadingScreen.serverTime) < TimeSpan.Zero)
					{
						// The turn timer has run out but the forfeit deadline hasn't, so the time
						// shown is what's left until the forfeit.
						str = "End turn!  Forfeit in " + GuiHelper.GetTimeSpanShortString(obj.timeGameForfeit.Subtract(LoadingScreen.loadingScreen.serverTime), true);
					}
					else
					{
						str = "Your turn for " + GuiHelper.GetTimeSpanShortString(obj.timeNextTurnExpire.Subtract(LoadingScreen.loadingScreen.serverTime), true);
					}
				}
				else
				{
					if (obj.timeGameForfeit.Subtract(LoadingScreen.loadingScreen.serverTime) < TimeSpan.Zero)
					{
						str = "Victory! (opponent left)";
					}
					else
					{
						str = "Waiting on opponent...";
					}
				}
				GameObject go = (GameObject)Instantiate(Resources.Load<GameObject>("Sprite/Gui/mnu_fab_gameinfo"));
				go.GetComponent<Text>().text = "vs. " + obj.opponentName + " - " + str;
				go.GetComponent<MenuGameInfo>().gameID = obj.gameID;
				go.transform.parent = gameholder.transform;
				// Entries stack 30 units apart going down, so index 2 sits at y = -60.
				go.transform.localPosition = new Vector3(0, i * -30);
			}
		}
	}

	public void LoadCreaturesList()
	{
		GameObject buttonsHolder = GameObject.Find("creatures");

		for (int i = 0; i < GameData.creatureNames.Count; i++)
		{
			// Expects the "creatures" holder to have at least one child per creature name, in the
			// same order.
			Transform btn = buttonsHolder.transform.GetChild(i);
			CreatureSpecies cn = btn.GetChild(6).GetComponent<SelectableText>().creatureName;
			// The backing color comes from the species' first element type.
			btn.GetChild(0).GetComponent<Image>().color = GameData.energyColors[(ElementType)GameData.dictCreatureTypes[cn][0]];
			for (int j = 1; j < 5; j++)
			{
				// Children 1 to 4 show the account's four chosen abilities, indexes 0 to 3.
				btn.GetChild(j).GetComponent<Image>().sprite = GameData.dictAbilitySprite[Account.myAccount.accountSettings.creatureAbilities[cn][j - 1]];
				btn.GetChild(j).gameObject.SetActive(true);
			}
			btn.GetChild(5).GetComponent<Image>().sprite = GameData.dictCreatureSpriteFace[cn];
			// The species text is cleared here, but the SelectableText on the same child still
			// carries the species.
			btn.GetChild(6).GetComponent<Text>().text = string.Empty;
			btn.gameObject.SetActive(true);
		}
	}

	void acquireVersion()
	{
	}

	public IEnumerator LogOut()
	{
		LobbyManager.status = MatchmakingState.LoggingOut;
		// Removes this account's lobby entry before the lobby holder is destroyed.
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("RemoveAccountLobbyForAccountSend", Account.myAccount.accountID);
		Destroy(GameObject.Find("LobbyManagerHolder"));
		Application.LoadLevel(loginMenu);
	}

	public IEnumerator LoadGame(int gameID)
	{
		// spawn in the loading screen
		LoadingScreen.loadingScreen.SetVisible(true);
		MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicGame] = FadeMode.FadeInHalfway;
		// load the prefab
		if (gameID > -1)
		{
			// Cleared before the fetch, then replaced with the fetched board.
			LobbyManager.newGameTemp = null;
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("getGame", gameID);
			LobbyManager.newGameTemp = Database.getGameResult;
		}
		// This load goes ahead whether or not a game was fetched; tutorial boards come through
		// here with id -1.
		Application.LoadLevel("testscene");
	}

	public void ShowAccountInfo(FriendRequest account)
	{
		Transform menuInfo = GameObject.Find("Canvas").transform.GetChild(3).GetChild(3);
		menuInfo.gameObject.SetActive(true);
		// add or remove friend
		menuInfo.GetChild(3).GetComponent<Text>().text = "Add Friend";
		// Index 0 of the friend list is skipped. The loop stops at the first entry whose
		// accountReceiveID matches.
		for (int i = 1; i < menuInfo.parent.GetChild(4).childCount; i++)
		{
			if (menuInfo.parent.GetChild(4).GetChild(i).GetComponent<MenuAccountInfo>().accountFriend.accountReceiveID == account.accountReceiveID)
			{
				menuInfo.GetChild(3).GetComponent<Text>().text = "Unfriend";
				// A searched account carries no friend row id; the list entry's is the one to remove.
				account.id = menuInfo.parent.GetChild(4).GetChild(i).GetComponent<MenuAccountInfo>().accountFriend.id;
				break;
			}
		}
		bool isMine = Account.myAccount.accountID == account.accountReceiveID;
		menuInfo.parent.GetComponent<MenuCommunityPage>().currentlyViewingAccount = account;
		menuInfo.GetChild(0).GetComponent<Text>().text = account.username;
		menuInfo.GetChild(1).GetComponent<Text>().text = "Joined on " + account.addTime.ToShortDateString();
		// interactable or not?
		menuInfo.GetChild(2).gameObject.SetActive(!isMine);
		// Both controls are hidden when the viewed account is the player's own.
		menuInfo.GetChild(3).gameObject.SetActive(!isMine);
	}
}
