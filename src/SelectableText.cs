/*
 * Handles lobby menu UI elements, mostly as thin forwards to the LobbyManager singleton for the
 * hover info box, the matchmaking toggle and the games list. GoToCreaturePage swaps the menu's
 * center page for the creature page. It fills that page from GameData and the account's chosen
 * abilities for creatureName, finding every widget by fixed child index, so reordering those
 * children in the scene breaks it. GoToCommunityPage opens the community page and starts loading
 * its friends list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class SelectableText : MonoBehaviour
{

    /// <summary>
    /// The species this element stands for; its value minus one picks the matching button under the
    /// creatures object.
    /// </summary>
    public CreatureSpecies creatureName;
    public SelectableText()
    {

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void UpdateMouseBoxVisible(bool visible)
    {
        // Every visibility change goes through the LobbyManager singleton, so it must exist when
        // these handlers fire.
        LobbyManager.lobbyManager.UpdateMouseBoxVisible(visible);
    }

    public IEnumerator UpdateMouseBoxVisibleNextFrame(bool visible)
    {
		// Waits for the end of the current frame, so this call's visibility overrides changes made
		// later in the same frame.
		yield return new WaitForEndOfFrame();
        UpdateMouseBoxVisible(visible);
    }

    public void SetOutline(bool state)
    {
        if (state)
            transform.GetComponent<Outline>().enabled = true;
        else
            transform.GetComponent<Outline>().enabled = false;
    }

    public void SetOutlineCreatureButton(bool state)
    {
        // Toggles the first child of this element's parent rather than a component on this
        // element.
        if (state)
            transform.parent.GetChild(0).gameObject.SetActive(true);
        else
            transform.parent.GetChild(0).gameObject.SetActive(false);
        LobbyManager.lobbyManager.UpdateMouseBoxCreatureInfo(creatureName, null);
    }

    public void UpdateMouseBoxContent(int index)
    {
        LobbyManager.lobbyManager.UpdateMouseBoxContent(index);
    }

    public void ToggleWaitingForMatch(bool active)
    {
        // In any other matchmaking state the request is ignored.
        if (LobbyManager.status == MatchmakingState.Searching || LobbyManager.status == MatchmakingState.NotSearching)
            LobbyManager.lobbyManager.ToggleWaitingForMatch(active);
    }

    public void GoToCreaturePage()
    {
        UpdateMouseBoxVisible(false);
        // Started by name, so the coroutine's method name must stay as it is; with the call above,
        // the box is hidden now and again after this frame.
        StartCoroutine("UpdateMouseBoxVisibleNextFrame", false);

        // Hides child 0 of the species' button at index creatureName - 1, so species values are
        // expected to start at 1.
        GameObject.Find("creatures").transform.GetChild((int)creatureName-1).GetChild(0).gameObject.SetActive(false);
        // Canvas child 2 is the creature page; child 1 is the center page hidden below.
        Transform creaturePage = GameObject.Find("Canvas").transform.GetChild(2);
        

        //set active/inactive page in menu
        //deactivate center page in menu (play/friend window)
        GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(false);
        creaturePage.gameObject.SetActive(true);
        //set creature name
       creaturePage.GetChild(0).GetComponent<Text>().text=Main.Decode(creatureName.ToString(), true, false);

        //set topic sentence
        creaturePage.GetChild(1).GetComponent<Text>().text = GameData.dictCreatureScientificName[creatureName];
        //set image
           creaturePage.GetChild(2).GetChild(0).GetComponent<Image>().sprite = GameData.dictCreatureSprite[creatureName];

        //set stats
        creaturePage.GetChild(2).GetChild(1).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureStrength[creatureName]).ToString();
        // Like the line above, each stat shows the value under the highest key of its per-species
        // dictionary, written to the odd children 1 to 11 of child 2.
        creaturePage.GetChild(2).GetChild(3).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureArmor[creatureName]).ToString();
        creaturePage.GetChild(2).GetChild(5).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureMovementRange[creatureName]).ToString();
        creaturePage.GetChild(2).GetChild(7).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureMaxHealth[creatureName]).ToString();
        creaturePage.GetChild(2).GetChild(9).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureSummonCost[creatureName]).ToString();
        creaturePage.GetChild(2).GetChild(11).GetComponent<Text>().text = GameBoard.ValueOfMaxKey(GameData.dictCreatureBaseDelay[creatureName]).ToString();
        
        //set bio
        creaturePage.GetChild(3).GetChild(0).GetComponent<Text>().text = GameData.dictCreatureBio[creatureName];
        

		//ability buttons attach to creature ability buttons
		creaturePage.GetChild(4).GetChild(11).GetComponent<MenuAbilityButton>().SetAbility(Account.myAccount.accountSettings.creatureAbilities[creatureName][0], creatureName, 1);
		// Children 11 to 14 take the account's four chosen abilities with slots 1 to 4; the type
		// ability buttons below pass slot 0.
		creaturePage.GetChild(4).GetChild(12).GetComponent<MenuAbilityButton>().SetAbility(Account.myAccount.accountSettings.creatureAbilities[creatureName][1], creatureName, 2);
		creaturePage.GetChild(4).GetChild(13).GetComponent<MenuAbilityButton>().SetAbility(Account.myAccount.accountSettings.creatureAbilities[creatureName][2], creatureName, 3);
		creaturePage.GetChild(4).GetChild(14).GetComponent<MenuAbilityButton>().SetAbility(Account.myAccount.accountSettings.creatureAbilities[creatureName][3], creatureName, 4);
		//ability buttons attach to creature variation buttons
		creaturePage.GetChild(4).GetChild(5).GetComponent<Text>().text = Main.Decode(GameData.dictCreatureTypes[creatureName][1].ToString(), true, false);
		creaturePage.GetChild(4).GetChild(15).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][1]][0], creatureName, 0);
		creaturePage.GetChild(4).GetChild(16).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][1]][1], creatureName, 0);
		creaturePage.GetChild(4).GetChild(17).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][1]][2], creatureName, 0);
		
		creaturePage.GetChild(4).GetChild(6).GetComponent<Text>().text = Main.Decode(GameData.dictCreatureTypes[creatureName][2].ToString(), true, false);
		creaturePage.GetChild(4).GetChild(18).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][2]][0], creatureName, 0);
		creaturePage.GetChild(4).GetChild(19).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][2]][1], creatureName, 0);
		creaturePage.GetChild(4).GetChild(20).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][2]][2], creatureName, 0);
		
		creaturePage.GetChild(4).GetChild(7).GetComponent<Text>().text = Main.Decode(GameData.dictCreatureTypes[creatureName][3].ToString(), true, false);
		creaturePage.GetChild(4).GetChild(21).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][3]][0], creatureName, 0);
		creaturePage.GetChild(4).GetChild(22).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][3]][1], creatureName, 0);
		creaturePage.GetChild(4).GetChild(23).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][3]][2], creatureName, 0);

        //label the 4th element or dual type appropriately
        if (GameData.dictCreatureTypes[creatureName][0] < TraitType.Forest)
        {
            // A first type below Forest is a base element with one ability on child 9; otherwise it
            // is a dual type with three abilities on children 8 to 10.
            creaturePage.GetChild(4).GetChild(4).GetComponent<Text>().text = string.Empty;
            // The single-element label goes on child 3, and the dual-type label on child 4 is
            // cleared; the else branch does the reverse.
            creaturePage.GetChild(4).GetChild(3).GetComponent<Text>().text = Main.Decode(GameData.dictCreatureTypes[creatureName][0].ToString(), true, false);
            creaturePage.GetChild(4).GetChild(8).gameObject.SetActive(false);
            creaturePage.GetChild(4).GetChild(9).gameObject.SetActive(true);
            creaturePage.GetChild(4).GetChild(10).gameObject.SetActive(false);
            creaturePage.GetChild(4).GetChild(9).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][0]][0], creatureName, 0);
        }
        else
        {
            // A dual first type fills all three buttons on children 8 to 10 from its three type
            // abilities.
            creaturePage.GetChild(4).GetChild(4).GetComponent<Text>().text = Main.Decode(GameData.dictCreatureTypes[creatureName][0].ToString(), true, false);
            creaturePage.GetChild(4).GetChild(3).GetComponent<Text>().text = string.Empty;
            creaturePage.GetChild(4).GetChild(8).gameObject.SetActive(true);
            creaturePage.GetChild(4).GetChild(9).gameObject.SetActive(true);
            creaturePage.GetChild(4).GetChild(10).gameObject.SetActive(true);
            creaturePage.GetChild(4).GetChild(8).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][0]][0], creatureName, 0);
            creaturePage.GetChild(4).GetChild(9).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][0]][1], creatureName, 0);
            creaturePage.GetChild(4).GetChild(10).GetComponent<MenuAbilityButton>().SetAbility(GameData.dictTypeAbilities[GameData.dictCreatureTypes[creatureName][0]][2], creatureName, 0);
        }
		// Plays the species' cry once the page is filled.
		MusicPlayer.Instance.PlaySFXCry(creatureName, LoudnessMode.Normal, null);
	}

    public void SetText(string text)
    {
        GetComponent<Text>().text = text;
    }

	public void GoToCommunityPage()
	{
		// Hides the hover box at once, without the end-of-frame repeat that GoToCreaturePage uses.
		UpdateMouseBoxVisible(false);
		//call message to go to the metagame server database for friends list function fetches
		
		//set main menu off, creature/community page on
		GameObject.Find("Canvas").transform.GetChild(3).gameObject.SetActive(true);
		//deactivate center page in menu (play/friend window)
		GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(false);
		
		// The page is activated first because Unity cannot start a coroutine on an inactive
		// GameObject. Running on the community page component keeps the coroutine alive if this
		// element is later disabled.
		GameObject.Find("Canvas").transform.GetChild(3).GetComponent<MenuCommunityPage>().StartCoroutine("LoadFriendsList");
	}
	
	public void RefreshGamesList()
	{
		if (LobbyManager.lobbyManager != null)
		{
			LobbyManager.lobbyManager.RefreshGamesList();
		}
	}
}
