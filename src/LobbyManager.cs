/*
 * Runs a persistent lobby overlay that polls the server for alerts, shows the first pending alert
 * with buttons that fit its type, and drives the quick or daily matchmaking search through the
 * static status field. Update does the per-frame work: it moves the tooltip box, counts down to
 * the next alert poll, lays out the chi bar during a game, and swaps the journal labels for a
 * status line. GetAlerts, FindMatch and the toggle coroutines hand their requests to the Database
 * object's coroutines and read results back from its static fields only after the yield finishes.
 * Tooltip text comes from the UpdateMouseBox* family, which all end in UpdateMouseBox and are
 * gated by mouseTextBoxOn. The settings toggles either save to the account or, when Init calls
 * them with false, only bring local state in line with saved settings.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Child layout used throughout: child 0 is the page and child 1 the tooltip box; under the page,
/// child 0 is the chi bar, 1 the menu area (its child 1 is the settings panel), 2 the alert panel
/// and 3 the loading icon.
/// </summary>
public class LobbyManager : MonoBehaviour {

    /// <summary>
    /// Read by AdjustMouseTextBox for the screen width and height that decide when the tooltip
    /// flips.
    /// </summary>
    public static Camera cam;
    public static LobbyManager lobbyManager;
    public Transform mouseTextBox;
    public static GameBoard newGameTemp;

    //alerts

    public float timeSinceUpdate;
    public bool isSearchingForAlerts;
    public bool isFindingMatch;
    /// <summary>
    /// Id of the lobby entry created when a search starts; 0 means no search is open, and that also
    /// picks the shorter 5-second poll interval.
    /// </summary>
    public int waitingForMatchLobbyID;
    public bool mouseTextBoxOn;
    /// <summary>
    /// Flip flags hold the tooltip's side between frames, so that near a screen edge it does not
    /// jump back and forth every frame.
    /// </summary>
    public bool mouseTextboxXflip;
    public bool mouseTextboxYflip;
    /// <summary>
    /// Static, so the current hex grid setting is shared with code that builds a game board.
    /// </summary>
    public static bool gridActive;
    public List<Notification> alertStack;
    /// <summary>
    /// Static matchmaking state, read by Update for the journal labels and changed by the toggle
    /// coroutine and by any MatchFound alert.
    /// </summary>
    public static MatchmakingState status;
    /// <summary>
    /// Ids dismissed locally since the last completed poll; GetAlerts drops them from the next
    /// result, so an alert whose removal request has not landed yet is not shown again.
    /// </summary>
    public List<int> removedAlerts;
    /// <summary>
    /// Set while a start or stop request is in flight, so that extra clicks do nothing until it
    /// finishes.
    /// </summary>
    private bool toggling;
    public bool isSearchingForQuickGame;
    public int HasExceededMaxGamesResult;

    void Awake()
    {
            // A second overlay arriving with a new scene finds two tagged objects. It destroys its
            // own root and returns before it can take over the static lobbyManager reference.
            if (GameObject.FindGameObjectsWithTag("LobbyManager").Length > 1)
            {
                Destroy(transform.parent.gameObject);
                return;
            }
        lobbyManager = this;
        mouseTextBox = transform.GetChild(1);
        timeSinceUpdate = 0;
        isSearchingForAlerts = false;
        isFindingMatch = false;
        mouseTextBoxOn = true;
        mouseTextboxXflip = false;
        mouseTextboxYflip = false;
        gridActive = false;
        // The audio sources outlive this overlay, so they start again from its labels' state.
        MusicPlayer.Instance.sourceMusicGame.mute = false;
        MusicPlayer.Instance.sourceSoundFX.mute = false;
        alertStack = new List<Notification>();
        status = MatchmakingState.NotSearching;
        removedAlerts = new List<int>();
        // Puts the last entry of GameData.versions into the settings panel's version label.
        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(6).GetComponent<Text>().text = GameData.versions[GameData.versions.Count - 1]; 
    }

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

        AdjustMouseTextBox();

        // Time.deltaTime is subtracted once per frame, so the poll period is in real seconds
        // whatever the frame rate is.
        timeSinceUpdate -= Time.deltaTime;
        if(timeSinceUpdate < 0)
        {
            if(Account.myAccount != null)
            {
                // String-based StartCoroutine; GetAlerts ignores the call if a poll is still
                // running.
                StartCoroutine("GetAlerts", Account.myAccount.accountID);
            }
            if(waitingForMatchLobbyID != 0)
            {
                // While a search is open, polling runs every 5 seconds instead of 10. A completed
                // GetAlerts then sets the countdown to 2 itself.
                timeSinceUpdate = 5;
            }else
            {
                timeSinceUpdate = 10;
            }
        }

        //alerts
        Transform alerts = transform.GetChild(0).GetChild(2);
        if (alertStack.Count > 0)
        {
            // enable alert message
            alerts.gameObject.SetActive(true);
            // Only the front alert is shown. The rest wait in the list until RemoveCurrentAlert
            // pops the front.
            alerts.GetChild(1).GetComponent<Text>().text = alertStack[0].text;

            //mark the match as found if any alert reports one
            if(alertStack.Find(x => x.alertType == NotificationType.MatchFound) != null)
            {
                status = MatchmakingState.MatchFound;
            }

            // Children 2 to 5 of the alert panel are a caption and three buttons. Each type turns
            // on exactly one of them, and a type not listed keeps whatever the previous alert left
            // on.
            switch (alertStack[0].alertType)
            {
                case NotificationType.Invite:
                    alerts.GetChild(2).gameObject.SetActive(true); // challenge received
                    alerts.GetChild(3).gameObject.SetActive(true); // accept button
                    alerts.GetChild(4).gameObject.SetActive(false);// ok button
                    alerts.GetChild(5).gameObject.SetActive(false);// okay button
                    break;
                case NotificationType.MatchFound:
                    alerts.GetChild(2).gameObject.SetActive(false);// challenge received
                    alerts.GetChild(3).gameObject.SetActive(false);// accept button
                    alerts.GetChild(4).gameObject.SetActive(false);// ok button
                    alerts.GetChild(5).gameObject.SetActive(true);// okay button
                    break;
                case NotificationType.ChallengeSent:
                    alerts.GetChild(2).gameObject.SetActive(false);// challenge received
                    alerts.GetChild(3).gameObject.SetActive(false);// accept button
                    alerts.GetChild(4).gameObject.SetActive(true);// ok button
                    alerts.GetChild(5).gameObject.SetActive(false);// okay button
                    break;
                case NotificationType.ChallengeExpired:
                    alerts.GetChild(2).gameObject.SetActive(false);// challenge received
                    alerts.GetChild(3).gameObject.SetActive(false);// accept button
                    alerts.GetChild(4).gameObject.SetActive(true);// ok button
                    alerts.GetChild(5).gameObject.SetActive(false);// okay button
                    break;
                case NotificationType.Message:
                    alerts.GetChild(2).gameObject.SetActive(false);// challenge received
                    alerts.GetChild(3).gameObject.SetActive(false);// accept button
                    alerts.GetChild(4).gameObject.SetActive(true);// ok button
                    alerts.GetChild(5).gameObject.SetActive(false);// okay button
                    break;
                case NotificationType.ChallengeAccepted:
                    alerts.GetChild(2).gameObject.SetActive(false);// challenge received
                    alerts.GetChild(3).gameObject.SetActive(false);// accept button
                    alerts.GetChild(4).gameObject.SetActive(true);// ok button
                    alerts.GetChild(5).gameObject.SetActive(false);// okay button
                    break;
                default:
                    break;
            }


        }
        else
        {
            //disable alert message
            alerts.gameObject.SetActive(false);
        }

        //adjust size of page based on scene's main camera size
        int w = GameObject.Find("Main Camera").GetComponent<Camera>().pixelWidth;
        // The page's width follows the main camera's pixel width every frame, so a window resize
        // takes effect on the next frame.
        Vector2 size = transform.GetChild(0).GetComponent<RectTransform>().sizeDelta;
        size.x = w;
        transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = size;

        //set chi display in top right corner
        if (GameGlobals.Game != null)
        {
            // Layout runs from the right edge leftward. Index 9 is placed first, 8 pixels inside
            // the edge, and each later index sits to the left of the one before.
            float x = size.x - 8;
            // Holds the per-tick gain for each element type, indexed by the same cast used for the
            // amounts below.
            int[] p = Player.playerYou.CollectFountEnergy();
            transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            for (int i = 9; i >= 0; i--)
            {
                Transform chiObj = transform.GetChild(0).GetChild(0).GetChild(i);
                GuiHelper.SetImageToEnergyTypeSprite(chiObj.GetChild(1).GetComponent<Image>(), (ElementType)i);
                Text textObj = chiObj.GetChild(0).GetComponent<Text>();
                textObj.color = GameData.energyColors[(ElementType)i];
                // Reads as amount plus gain, for example "12+3".
                textObj.text = Player.playerYou.GetEnergyAmount((ElementType)i).ToString() + "+" + p[i];
                int width = (int)textObj.preferredWidth;
                textObj.rectTransform.sizeDelta = new Vector2(width + 4, textObj.rectTransform.sizeDelta.y);
                chiObj.position = new Vector3(x, 10);
                // With a text width of 30, x moves left by 15 + 5 + 20 = 40, and that entry's box
                // is 15 + 18 = 33 wide. width / 2 is integer division, so a width of 31 gives the
                // same numbers.
                x -= width / 2 + 5;
                x -= 20;
                Vector2 sd = chiObj.GetComponent<RectTransform>().sizeDelta;
                sd.x = width / 2 + 18;
                chiObj.GetComponent<RectTransform>().sizeDelta = sd;
                // An extra 15-pixel gap follows index 4, which splits the ten entries into a group
                // of five on each side.
                if (i == 4)
                {
                    x -= 15;
                }
            }
        }else
        {
            transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }

        //toggle the text so that message is visible next to active status of current/desired action
        if(GameObject.Find("journal") != null)
        {
            // GameObject.Find runs again for each label on every frame while a journal object is
            // in the scene.
            Text quick = GameObject.Find("journal").transform.GetChild(0).GetComponent<Text>(); // quick match text
            Text daily = GameObject.Find("journal").transform.GetChild(1).GetComponent<Text>(); // daily match text
            Text middle = GameObject.Find("journal").transform.GetChild(10).GetComponent<Text>(); //status

            // Any in-between or active state hides both match buttons and shows the single status
            // line instead.
            switch (status)
            {
                case MatchmakingState.Searching:
                case MatchmakingState.MatchFound:
                case MatchmakingState.StartingSearch:
                case MatchmakingState.StoppingSearch:
                case MatchmakingState.LoggingOut:
                    quick.gameObject.SetActive(false);
                    daily.gameObject.SetActive(false);
                    middle.gameObject.SetActive(true);
                    break;
                case MatchmakingState.NotSearching:
                    quick.gameObject.SetActive(true);
                    daily.gameObject.SetActive(true);
                    middle.gameObject.SetActive(false);
                    break;
            }

            switch (status)
            {
                case MatchmakingState.Searching:
                    // The number of dots changes every half second and cycles through 3, 1 and 2.
                    // For example, at 1.2 s, (int)2.4 % 3 = 2 gives two dots.
                    switch ((int)(Time.realtimeSinceStartup * 2) % 3)
                    {
                        case 0:
                            middle.text = "Searching for match...";
                            break;
                        case 1:
                            middle.text = "Searching for match.";
                            break;
                        case 2:
                            middle.text = "Searching for match..";
                            break;
                    }
                    break;
                case MatchmakingState.NotSearching:
                    quick.text = "Quick match";
                    daily.text = "Daily match";
                    break;
                case MatchmakingState.MatchFound:
                    middle.text = "Starting match...";
                    break;
                case MatchmakingState.StartingSearch:
                    middle.text = "Starting search...";
                    break;
                case MatchmakingState.StoppingSearch:
                    middle.text = "Stopping search...";
                    break;
                case MatchmakingState.LoggingOut:
                    middle.text = "Logging out...";
                    break;
            }
        }
    }

    public void Init()
    {
        // Each setting is compared with the live state, and its toggle runs only where they
        // differ, with false so that nothing is written back to the database.
        AccountSettings settings = Account.myAccount.accountSettings;
        // The audio settings store "on" while the sources store "mute", hence the negation. For
        // example, isMusicOn true with mute false is equal once negated, so nothing toggles.
        if(!settings.isMusicOn != MusicPlayer.Instance.sourceMusicGame.mute)
        {
            ToggleMusic(false);
        }
        if(!settings.isSoundFXOn != MusicPlayer.Instance.sourceSoundFX.mute)
        {
            ToggleSFX(false);
        }
        if (settings.isTooltipsOn != lobbyManager.mouseTextBoxOn)
        {
            ToggleTooltips(false);
        }
        if(settings.isHexGridOn != gridActive)
        {
            ToggleGrid(false);
        }
    }
	
	public void ToggleWaitingForMatch (bool isQuickGame) {
        // Started by name as a coroutine, so the request runs over several frames while this call
        // returns at once.
        StartCoroutine("ToggleWaitingForMatchCoroutine", isQuickGame);
	}

    public IEnumerator ToggleWaitingForMatchCoroutine (bool isQuickGame)
    {
        // A click that arrives while a request is running falls through without any change or
        // sound.
        if (toggling == false)
        {
            MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuClick);
            toggling = true;
            isSearchingForQuickGame = isQuickGame;
            // StartingSearch, StoppingSearch and LoggingOut match no case, so a toggle in those
            // states only plays the click.
            switch (status)
            {
                //start search
                case MatchmakingState.NotSearching:
                    status = MatchmakingState.StartingSearch;
                    // Starts the search by posting a lobby entry for this account. isQuickGame
                    // selects quick or daily.
                    LobbyInvite al = new LobbyInvite(Account.myAccount.accountID, 0, isQuickGame, 0);
                    // SendAccountLobby fills in al.id. It is read only after the yield, and that id
                    // is what a later stop request removes.
                    yield return Database.dbObj.GetComponent<Database>().StartCoroutine("SendAccountLobby", al);
                    waitingForMatchLobbyID = al.id;
                    status = MatchmakingState.Searching;
                    break;
                //stop search
                case MatchmakingState.Searching:
                case MatchmakingState.MatchFound:
                    // MatchFound is handled like Searching, so confirming a found match also
                    // closes the open lobby entry.
                    status = MatchmakingState.StoppingSearch;
                    yield return Database.dbObj.GetComponent<Database>().StartCoroutine("RemoveAccountLobby", lobbyManager.waitingForMatchLobbyID);
                    waitingForMatchLobbyID = 0;
                    status = MatchmakingState.NotSearching;
                    break;
            }
            // Reached on every path once its requests have finished, so the next click is accepted
            // again.
            toggling = false;
        }
    }

    /// <summary>
    /// The answer is only valid once this coroutine has finished, so callers should yield on it
    /// before reading HasExceededMaxGamesResult.
    /// </summary>
    public IEnumerator HasExceededMaxGames(LobbyInvite ar)
    {
        // Reset to 0 so callers can tell that no result has arrived yet. The database coroutine
        // writes its answer into hasExceededMaxGamesResult, which is copied once it finishes.
        HasExceededMaxGamesResult = 0;
        yield return Database.dbObj.GetComponent<Database>().StartCoroutine("HasExceededMaxGames", ar);
        HasExceededMaxGamesResult = Database.hasExceededMaxGamesResult;

    }

    /// <summary>
    /// Sends a match request for the signed-in account. GetAlerts calls it while a search is open,
    /// so a match can show up as an alert in the same poll.
    /// </summary>
    public IEnumerator FindMatch()
    {
        // Guard against overlapping FindMatchRequest requests.
        if (!isFindingMatch)
        {
            isFindingMatch = true;
            yield return Database.dbObj.GetComponent<Database>().StartCoroutine("FindMatchRequest", Account.myAccount.accountID);
            isFindingMatch = false;
        }
    }

    public IEnumerator GetAlerts(int accountReceiveID)
    {
        // Stops a poll from starting while another one is still waiting on the server.
        if(!isSearchingForAlerts && lobbyManager != null)
        {
            isSearchingForAlerts = true;

            //enable loading icon
            transform.GetChild(0).GetChild(3).gameObject.SetActive(true);

            //if is currently waiting for a match then check each time if there's been a found alert
            if (waitingForMatchLobbyID != 0)
            {
                // Runs before the alert fetch, so a match made by this request can already be in
                // the alerts read below.
                yield return StartCoroutine("FindMatch");
            }

            Database database = Database.dbObj.GetComponent<Database>();
            // The version check comes first; if it reports an out-of-date client, the poll ends
            // here and no alerts are fetched.
            yield return LoadingScreen.loadingScreen.StartCoroutine("CheckIfLatestVersion");
            if (!LoadingScreen.loadingScreen.isLatestVersion)
            {
                yield break;
            }
            yield return database.StartCoroutine("GetAlertForAccount", accountReceiveID);

            if (Database.getAlertForAccountResult != null)
            {
                // Goes backwards so that RemoveAt does not shift entries that have not been
                // checked yet.
                for (int i = Database.getAlertForAccountResult.Count - 1; i > -1; i--)
                {
                    if (removedAlerts.Contains(Database.getAlertForAccountResult[i].id))
                    {
                        Database.getAlertForAccountResult.RemoveAt(i);
                    }
                }
                // Cleared after each completed fetch, so a dismissed id is filtered from only one
                // poll's result.
                removedAlerts = new List<int>();
                if (Database.getAlertForAccountResult.Count > 0)
                {
                    //play sound fx for new alerts
                    MusicPlayer.Instance.PlaySFXMenu(SoundEffect.Alert);
                    //reload games if is progression alert and in main menu
                    if(Database.getAlertForAccountResult.Find(x => x.alertType == NotificationType.ChallengeAccepted || x.alertType == NotificationType.Message) != null && MainMenuManager.manager != null)
                    {
                        MainMenuManager.manager.StartCoroutine("LoadGamesList");
                    }
                }
                // Replaces the stack with the server's list rather than merging. alertStack now
                // refers to the same list object as Database.getAlertForAccountResult, and a null
                // result keeps the old stack.
                alertStack = Database.getAlertForAccountResult;
            }

            //disable loading icon
            transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
            // Overrides the 5- or 10-second value Update set, so the next poll comes 2 seconds
            // after this one finishes.
            timeSinceUpdate = 2;
            isSearchingForAlerts = false;
        }
    }

    /// <summary>
    /// Does nothing while tooltips are off, so ToggleTooltips has to hide the box before it turns
    /// them off.
    /// </summary>
    public void UpdateMouseBoxVisible(bool x)
    {
        if (mouseTextBoxOn)
        {
            mouseTextBox.gameObject.SetActive(x);
        }
    }
    public void UpdateMouseBox(string top, string bottom = null, Sprite displayImg = null)
    {
        // The image is reset to white before the enabled check. Callers that tint it, such as
        // UpdateMouseBoxChi and UpdateMouseBoxTileField, set their color after this call.
        mouseTextBox.GetChild(2).GetComponent<Image>().color = Color.white;
        if (mouseTextBoxOn)
        {
            UpdateMouseBoxVisible(true);
            mouseTextBox.GetChild(0).GetComponent<Text>().text = top;
            // A null bottom keeps the previous body text rather than clearing it.
            if (bottom != null)
            {
                mouseTextBox.GetChild(1).GetComponent<Text>().text = bottom;
            }
            if (displayImg != null)
            {
                mouseTextBox.GetChild(2).GetComponent<Image>().sprite = displayImg;
                mouseTextBox.GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                mouseTextBox.GetChild(2).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Converts the int to CreatureSpecies and always uses the account's saved abilities.
    /// </summary>
    public void UpdateMouseBoxCreatureInfo(int c)
    {
        UpdateMouseBoxCreatureInfo((CreatureSpecies)c);
    }

    public void UpdateMouseBoxCreatureInfo(CreatureSpecies c, List<AbilityName> abilities = null)
    {
        //use the account's abilities if none are provided
        List<AbilityName> shownAbilities;
        if (abilities == null) {
            // A species with no saved abilities gets an empty list, which shows "No attribute
            // abilities".
            shownAbilities = Account.myAccount.accountSettings.creatureAbilities.ContainsKey(c) ? Account.myAccount.accountSettings.creatureAbilities[c] : new List<AbilityName>();
        } else {
            shownAbilities = abilities;
        }
        //create creature bio
        string bio = Main.Decode(GameData.dictCreatureTypes[c][0].ToString(), true, false) + "-type creature\n";
        for (int i = 1; i < GameData.dictCreatureTypes[c].Count; i++)
        {
            bio += Main.Decode(GameData.dictCreatureTypes[c][i].ToString(), true, false) + "\n";
        }
        if (shownAbilities.Count == 0)
        {
            bio += "\nNo attribute abilities";
        }
        else
        {
            // For two abilities, the text adds "\nAttribute abilities:\nFirst\nSecond", each name
            // passed through Main.Decode.
            bio += "\nAttribute abilities:";
            foreach (AbilityName t in shownAbilities)
            {
                bio += "\n" + Main.Decode(t.ToString(), true, false);
            }
        }
        bio += "\n\n";
        bio += GameData.dictCreatureBio[c];

        //send data to tooltip
        UpdateMouseBox(Main.Decode(c.ToString(), true, false), bio, GameData.dictCreatureSprite[c]);
    }

    /// <summary>
    /// Reads alertStack[0], so the stack must not be empty. A type not listed gets an empty
    /// heading.
    /// </summary>
    public void UpdateMouseBoxAlert()
    {
        string heading = string.Empty;
        switch (alertStack[0].alertType)
        {
            case NotificationType.ChallengeExpired:
                heading = "Challenge expired";
                break;
            case NotificationType.ChallengeSent:
                heading = "Challenge sent";
                break;
            case NotificationType.Invite:
                heading = "Challenge received";
                break;
            case NotificationType.MatchFound:
                heading = "Opponent found";
                break;
            case NotificationType.Message:
                heading = "Message received";
                break;
            case NotificationType.ChallengeAccepted:
                heading = "Challenge accepted";
                break;
        }
        UpdateMouseBox(heading, alertStack[0].text, null);
    }
    
    /// <summary>
    /// The int is cast to ElementType.
    /// </summary>
    public void UpdateMouseBoxChi(int i)
    {
        ElementType c = (ElementType)i;
        switch (c)
        {
            case ElementType.Earth:
                UpdateMouseBox(
                    "Earth Chi",
                    "Basic chi type\nEarth + Sky = Desert\nEarth + Fire = Decay\nEarth + Water = Forest",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Sky:
                UpdateMouseBox(
                    "Sky Chi",
                    "Basic chi type\nSky + Earth = Desert\nSky + Fire = Astral\nSky + Water = Frost",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Fire:
                UpdateMouseBox(
                    "Fire Chi",
                    "Basic chi type\nFire + Earth = Decay\nFire + Sky = Astral\nFire + Water = Machine",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Water:
                UpdateMouseBox(
                    "Water Chi",
                    "Basic chi type\nWater + Earth = Forest\nWater + Sky = Frost\nWater + Fire = Machine",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Forest:
                UpdateMouseBox(
                    "Forest Chi",
                    "Advanced chi type\nForest = Earth + Water",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Decay:
                UpdateMouseBox(
                    "Decay Chi",
                    "Advanced chi type\nDecay = Earth + Fire",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Machine:
                UpdateMouseBox(
                    "Machine Chi",
                    "Advanced chi type\nMachine = Fire + Water",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Frost:
                UpdateMouseBox(
                    "Frost Chi",
                    "Advanced chi type\nFrost = Sky + Water",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Desert:
                UpdateMouseBox(
                    "Desert Chi",
                    "Advanced chi type\nDesert = Earth + Sky",
                    GameData.dictEnergySprite[c]
                );
                break;
            case ElementType.Astral:
                UpdateMouseBox(
                    "Astral Chi",
                    "Advanced chi type\nAstral = Sky + Fire",
                    GameData.dictEnergySprite[c]
                );
                break;
        }
        // Runs after the switch, so the white reset in UpdateMouseBox has already happened and
        // this tint is what stays.
        mouseTextBox.GetChild(2).GetComponent<Image>().color = GameData.energyColors[c];
    }

    /// <summary>
    /// The int is cast to MainMenuOption; a value that matches no case leaves the tooltip
    /// unchanged.
    /// </summary>
    public void UpdateMouseBoxContent(int m)
    {
        switch ((MainMenuOption)m)
        {
            case MainMenuOption.FindOpponentQuick:
                UpdateMouseBox(
                    "Find a new quick match",
                    "Quick matches last 30 seconds per turn.  Join a quick match if you prefer to play for an hour or so at a time.",
                    null
                );
                break;
            case MainMenuOption.Community:
                UpdateMouseBox(
                    "Community",
                    "This is where I find other players by username and challenge them.  I can also manage my friends list.",
                    null
                );
                break;
            case MainMenuOption.Credits:
                UpdateMouseBox(
                    "Credits",
                    "Take a look at the creators of this game.",
                    null
                );
                break;
            case MainMenuOption.BattlesInProgress:
                UpdateMouseBox(
                    "Battles in progress",
                    "These are my currently active games.  I can join a maximum of 10 games, by either finding a random opponent or challenging another user.",
                    null
                );
                break;
            case MainMenuOption.ObservationalNotes:
                UpdateMouseBox(
                    "Observational Notes",
                    "Here are the creatures that I have encountered in my travels.  I can summon them in battle, but each creature can only use four abilities based on its physical attributes.",
                    null
                );
                break;
            case MainMenuOption.Tutorial:
                UpdateMouseBox(
                    "Tutorial",
                    "I can replay the tutorial to review the rules of Animancers.",
                    null
                );
                break;
            case MainMenuOption.Refresh:
                UpdateMouseBox(
                    "Refresh Games List",
                    "Refresh my list of active games.",
                    null
                );
                break;
            case MainMenuOption.FindOpponentDaily:
                UpdateMouseBox(
                    "Find a new daily match",
                    "Each turn in a daily match lasts 1 day.  Join daily matches if you can log on every day to check your turns.",
                    null
                );
                break;
            case MainMenuOption.SearchingForMatch:
                UpdateMouseBox(
                    "Searching for match",
                    "Click here to cancel your search.",
                    null
                );
                break;
        }
    }

    public void UpdateMouseBoxTileField (string x)
    {
        // Hidden first, so a 'g' field or any other unlisted first character leaves no tooltip. x
        // must not be empty, since x[0] is read.
        UpdateMouseBoxVisible(false);
        mouseTextBox.GetChild(2).GetComponent<Image>().color = Color.white;
        switch (x[0])
        {
            case 'g':
                break;
            case '0':
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '6':
            case '7':
            case '8':
            case '9':
                //tooltip energy tile
                ElementType c = (ElementType)(int.Parse(x[0].ToString()));
                UpdateMouseBox(
                    c + " Energy",
                    "\n\n\nThe amount of " + c + " Energy that you have, and the amount that you are gaining every tick.",
                    Resources.Load<Sprite>("Sprite/Gui/gui_spr_icon" + c.ToString().ToLower())
                );
                mouseTextBox.GetChild(2).GetComponent<Image>().color = GameData.energyColors[c];
                break;
        }
    }

    //based on the mouse's location on screen, find proper offsets and adjust the mouseTextBox
    public void AdjustMouseTextBox()
    {
        if (mouseTextBoxOn)
        {
            RectTransform rt = mouseTextBox.GetComponent<RectTransform>();
            // The height grows with the body text but is never under 110. A 30-pixel body gives
            // max(90, 110) = 110, and an 80-pixel body gives 140.
            rt.sizeDelta = new Vector2(rt.rect.width, Mathf.Max(mouseTextBox.GetChild(1).GetComponent<RectTransform>().sizeDelta.y + 60, 110));
            // Placed 5 pixels up and right of the cursor before any flip is applied.
            mouseTextBox.position = Input.mousePosition + new Vector3(5, 5);

            if (!mouseTextboxXflip)
            {
                // Flips when the box would go past the right edge. For a box 200 wide with the
                // mouse at x 1000, 1000 + 200 = 1200 is past a 1100-pixel screen, so the box moves
                // from 1005 to 795.
                if (Input.mousePosition.x + rt.rect.width > cam.pixelWidth)
                {
                    mouseTextBox.Translate(-(rt.rect.width + 10), 0, 0);
                    mouseTextboxXflip = true;
                }
            }
            else
            {
                // Once flipped, the box stays on the left until the cursor is closer than one box
                // width to the left edge, where the flipped box would no longer fit.
                if (Input.mousePosition.x < rt.rect.width)
                {
                    mouseTextboxXflip = false;
                }
                else
                {
                    mouseTextBox.Translate(-(rt.rect.width + 10), 0, 0);
                }
            }
            if (!mouseTextboxYflip)
            {
                // Vertical flipping works the same way: it moves the box below the cursor when it
                // would go off the top.
                if (Input.mousePosition.y + rt.rect.height > cam.pixelHeight)
                {
                    mouseTextBox.Translate(0, -(rt.rect.height + 10), 0);
                    mouseTextboxYflip = true;
                }
            }
            else
            {
                if (Input.mousePosition.y < rt.rect.height)
                {
                    mouseTextboxYflip = false;
                }
                else
                {
                    mouseTextBox.Translate(0, -(rt.rect.height + 10), 0);
                }
            }
        }
    }

    public void ToggleMenu()
    {
        // Shows or hides the settings panel, which holds the grid, sound, music and tooltip labels
        // and the version label.
        transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(!transform.GetChild(0).GetChild(1).GetChild(1).gameObject.activeSelf);
    }

    /// <summary>
    /// The x argument says whether to save. true writes the new value to the account settings and
    /// sends AddAccountSettings; Init passes false to only change local state.
    /// </summary>
    public void ToggleGrid(bool x = true)
    {
        gridActive = !gridActive;
        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(1).GetChild(0).GetComponent<Text>().text =
            gridActive ? "Hex Grid On" : "Hex Grid Off";
        //update grid in live game
        if (GameGlobals.Game != null)
        {
            // A live game has its grid objects shown or hidden at once; outside a game, only the
            // flag and label change.
            foreach (GameObject g in GameGlobals.Game.currentGame.grid)
            {
                g.SetActive(gridActive);
            }
        }
        if (x)
        {
            Account.myAccount.accountSettings.isHexGridOn = gridActive;
            Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
        }
    }

    public void ToggleMusic(bool x = true)
    {
        AudioSource a = MusicPlayer.Instance.sourceMusicGame;
        // Toggles the mute state of the source shared through MusicPlayer, and the label follows
        // the new state.
        a.mute = !a.mute;
        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(3).GetChild(0).GetComponent<Text>().text =
            a.mute ? "Music Off" : "Music On";
        if (x)
        {
            Account.myAccount.accountSettings.isMusicOn = !a.mute;
            Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
        }
    }

    public void ToggleSFX(bool x = true)
    {
        AudioSource a = MusicPlayer.Instance.sourceSoundFX;
        a.mute = !a.mute;
        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(2).GetChild(0).GetComponent<Text>().text =
            a.mute ? "Sound FX Off" : "Sound FX On";
        if (x)
        {
            Account.myAccount.accountSettings.isSoundFXOn = !a.mute;
            Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
        }
    }

    public void ToggleTooltips(bool x = true)
    {
        // Reads and writes through the static lobbyManager, which Awake points at the surviving
        // instance.
        bool b = lobbyManager.mouseTextBoxOn;
        if (b)
        {
            // Hides the box while UpdateMouseBoxVisible still works, since it does nothing once
            // mouseTextBoxOn is false.
            lobbyManager.UpdateMouseBoxVisible(false);
        }
        lobbyManager.mouseTextBoxOn = !b;
        transform.GetChild(0).GetChild(1).GetChild(1).GetChild(4).GetChild(0).GetComponent<Text>().text =
            b ? "Tooltips Off" : "Tooltips On";
        if (x)
        {
            Account.myAccount.accountSettings.isTooltipsOn = !b;
            Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
        }
    }

    public void ExitGame()
    {
        // The loading screen is shown first in both cases and covers the scene change or the
        // logout.
        LoadingScreen.loadingScreen.SetVisible(true);
        //fade out game music and return to the main menu, or log out from the main menu
        if(GameGlobals.Game != null)
        {
            MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicGame] = FadeMode.FadeOut;
            // Reloads game data for the version count before the main menu scene loads.
            GameData.InitializeGameData(GameData.versions.Count);
            Application.LoadLevel("MainMenu");
        }
        else
        {
            MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicMenu] = FadeMode.FadeInHalfway;
            // Outside a game, exiting means logging out, which MainMenuManager runs.
            MainMenuManager.manager.StartCoroutine("LogOut");
        }
    }

    public void RemoveCurrentAlert()
    {
        // The front alert's id is checked against removedAlerts, so a second dismissal of the same
        // id before the next poll does nothing.
        if (!removedAlerts.Contains(alertStack[0].id))
        {
            // Recording the id first keeps a poll already in flight from bringing this alert back
            // before the server removes it.
            removedAlerts.Add(alertStack[0].id);
            Database.dbObj.GetComponent<Database>().StartCoroutine("RemoveAlert", alertStack[0].id);
            alertStack.RemoveAt(0);
            //if is last message, hide mouse message
            if (alertStack.Count == 0)
            {
                lobbyManager.UpdateMouseBoxVisible(false);
            }
            else
            {
                // The tooltip moves on to the new front alert, so a tooltip open over the panel
                // matches the alert now shown.
                lobbyManager.UpdateMouseBoxAlert();
            }
        }
    }

    public void InviteAccept()
    {
        // alertStack[0] is passed before RemoveCurrentAlert pops it. In the other order, the
        // coroutine would get the next alert, or fail on an empty stack.
        StartCoroutine("InviteAcceptCoroutine", alertStack[0]);
        RemoveCurrentAlert();
    }

    public IEnumerator InviteAcceptCoroutine(Notification a)
    {
        // The accept request uses the lobby id carried by the invite.
        yield return Database.dbObj.GetComponent<Database>().StartCoroutine("DoAcceptChallenge", a.accountLobby.id);
        // The games list is reloaded after the accept has finished.
        //reload games if in lobby
        if (MainMenuManager.manager != null)
        {
            yield return MainMenuManager.manager.StartCoroutine("LoadGamesList");
        }
    }

    public void InviteReject()
    {
        // Rejecting deletes the invite's lobby entry without waiting for the result, then
        // dismisses the alert.
        Database.dbObj.GetComponent<Database>().StartCoroutine("RemoveAccountLobby", alertStack[0].accountLobby.id);
        RemoveCurrentAlert();
    }

    public void MatchFoundOK()
    {
        // With status at MatchFound, this takes the stop path and clears waitingForMatchLobbyID.
        // The removal is a coroutine, so the games list reload below starts before it has
        // finished.
        ToggleWaitingForMatch(false); //end server search
        RemoveCurrentAlert(); //close alert

        //reload games if in lobby
        if (MainMenuManager.manager != null)
        {
            MainMenuManager.manager.StartCoroutine("LoadGamesList");
        }
    }

    public void OK()
    {
        // Dismisses the front alert only; unlike the other handlers, no server action starts for
        // the alert itself.
        RemoveCurrentAlert();
    }

    public void RefreshGamesList()
    {
        // Does nothing outside the main menu, where MainMenuManager.manager is null.
        if (MainMenuManager.manager != null)
        {
            MainMenuManager.manager.StartCoroutine("LoadGamesList");
        }
    }
}
