// The start: the MainMenu scene: the menu manager, the camera, the canvas with its pages in the
// order the scripts read (1 main page "journal", 2 creature page, 3 community page, 4 tutorial
// slides) and the lobby overlay that LobbyManager keeps across scenes.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static partial class Scenes
{
	static void MainMenu()
	{
		new GameObject("MainMenuManager", typeof(MainMenuManager));
		new GameObject("EventSystem", typeof(EventSystem));
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		Transform canvas = Ui.Obj("Canvas", null).transform;
		Ui.Obj("Background", canvas, typeof(Image));
		Journal(canvas);
		CreaturePage(canvas);
		CommunityPage(canvas);
		Transform tutorial = Ui.Hidden(Ui.Obj("TutorialPages", canvas, typeof(MenuTutorial))).transform;
		for (int i = 1; i <= 9; i++)
			Ui.Label("Page" + i, tutorial, "Tutorial page " + i + " of 9").gameObject.SetActive(i == 1);
		Ui.Obj("abilitySelected", null, typeof(Image));
		Lobby();
	}

	// The main page: match buttons (0, 1), status text (10), the creatures and the games list.
	static void Journal(Transform canvas)
	{
		Transform journal = Ui.Obj("journal", canvas).transform;
		Item("QuickMatch", journal, "Quick match", s => s.ToggleWaitingForMatch(true));
		Item("DailyMatch", journal, "Daily match", s => s.ToggleWaitingForMatch(false));
		Item("Community", journal, "Community", s => s.GoToCommunityPage());
		Item("Tutorial", journal, "Tutorial", s =>
		{
			canvas.GetChild(1).gameObject.SetActive(false);
			canvas.GetChild(4).gameObject.SetActive(true);
		});
		Item("Refresh", journal, "Refresh", s => s.RefreshGamesList());
		Transform creatures = Ui.Obj("creatures", journal).transform;
		foreach (CreatureSpecies species in GameData.creatureNames)
		{
			Transform entry = Ui.Obj(species.ToString(), creatures).transform;
			Ui.Children(entry, "Outline:I", "Ability1:I", "Ability2:I", "Ability3:I", "Ability4:I", "Face:I");
			entry.GetChild(0).gameObject.SetActive(false);
			SelectableText name = Item("Name", entry, species.ToString(), s => s.GoToCreaturePage());
			name.creatureName = species;
			Pointer(name.gameObject, () => name.SetOutlineCreatureButton(true), () => { name.SetOutlineCreatureButton(false); name.UpdateMouseBoxVisible(false); });
		}
		Ui.Label("Loading", Ui.Obj("opponents", journal).transform, "Loading games...");
		Ui.Label("Battles", journal, "Battles in progress");
		Ui.Label("Notes", journal, "Observational notes");
		Ui.Label("Title", journal, "Journal");
		Ui.Hidden(Item("Status", journal, "", s => s.ToggleWaitingForMatch(false)).gameObject);
	}

	// A menu text the user clicks: its SelectableText with an outline, called by its button.
	static SelectableText Item(string name, Transform parent, string text, Action<SelectableText> onClick)
	{
		GameObject go = Ui.Label(name, parent, text).gameObject;
		go.AddComponent<Outline>().enabled = false;
		SelectableText item = go.AddComponent<SelectableText>();
		go.AddComponent<Button>().onClick.AddListener(() => onClick(item));
		return item;
	}

	// A text that is its own button (the scripts write the label on the button's object).
	static void TextButton(string name, Transform parent, string text, UnityAction onClick)
	{
		Ui.Label(name, parent, text).gameObject.AddComponent<Button>().onClick.AddListener(onClick);
	}

	// What the scene's event triggers call when the pointer enters and leaves the object.
	static void Pointer(GameObject go, UnityAction enter, UnityAction exit)
	{
		PointerEvents events = go.AddComponent<PointerEvents>();
		events.enter.AddListener(enter);
		events.exit.AddListener(exit);
	}

	// The creature page: name, species line, stats at odd indices, bio, and the ability panel:
	// type names 3-7, element abilities 8-10, loadout slots 11-14, potential abilities 15-23,
	// details 24-30 and the help text 31.
	static void CreaturePage(Transform canvas)
	{
		Transform page = Ui.Obj("journal_creaturepage", canvas, typeof(MenuCreaturePage)).transform;
		Ui.Children(page, "Name:T", "ScientificName:T", "Stats", "Bio");
		Ui.Children(page.GetChild(2), "Image:I", "Strength:T", "ArmorIcon:I", "Armor:T", "MovementIcon:I", "Movement:T",
			"HealthIcon:I", "Health:T", "CostIcon:I", "Cost:T", "DelayIcon:I", "Delay:T");
		Ui.Children(page.GetChild(3), "Text:T");
		Transform abilities = Ui.Obj("Abilities", page).transform;
		Ui.Label("Current", abilities, "Current attribute abilities");
		Ui.Label("Potential", abilities, "Potential attribute abilities");
		Ui.Label("Elemental", abilities, "Elemental abilities");
		Ui.Children(abilities, "Element:T", "DualType:T", "Type1:T", "Type2:T", "Type3:T");
		for (int i = 8; i < 24; i++)
		{
			GameObject go = Ui.Obj(i < 11 ? "Element" + (i - 7) : i < 15 ? "Slot" + (i - 10) : "Potential" + (i - 14), abilities, typeof(Image));
			MenuAbilityButton ability = go.AddComponent<MenuAbilityButton>();
			Pointer(go, () => ability.SetHover(true), () => ability.SetHover(false));
			if (i >= 11) go.AddComponent<Button>().onClick.AddListener(i < 15 ? (UnityAction)ability.SelectActiveAbility : ability.SelectPotentialAbility);
		}
		Ui.Children(abilities, "AbilityName:T", "Cost:T", "Delay:T", "Effects:T");
		Ui.Label("CostLabel", abilities, "Cost");
		Ui.Label("EffectsLabel", abilities, "Effects");
		Ui.Label("DelayLabel", abilities, "Delay");
		for (int i = 24; i <= 30; i++) abilities.GetChild(i).gameObject.SetActive(false);
		Ui.Label("Help", abilities);
		Ui.Btn("BackButton", page, "Back", page.GetComponent<MenuCreaturePage>().GoToMainMenu);
	}

	// The community page: back button, search field, status text, the viewed account (name,
	// joined date, challenge and friend buttons), the friends list and the search button.
	static void CommunityPage(Transform canvas)
	{
		Transform page = Ui.Obj("CommunityPage", canvas).transform;
		MenuCommunityPage community = page.gameObject.AddComponent<MenuCommunityPage>();
		Ui.Btn("BackButton", page, "Back", community.GoToMainMenu);
		Ui.Field("SearchField", page);
		Ui.Label("SearchStatus", page);
		Transform info = Ui.Hidden(Ui.Obj("AccountInfo", page)).transform;
		Ui.Children(info, "Username:T", "Joined:T");
		TextButton("ChallengeButton", info, "Challenge", community.SendChallenge);
		TextButton("FriendButton", info, "Add Friend", community.ToggleFriend);
		Ui.Label("Loading", Ui.Obj("Friends", page).transform, "Loading friends...");
		Ui.Btn("SearchButton", page, "Search", community.BoxSearch);
	}

	// The lobby overlay: LobbyManager (inactive until the menu starts it) with the bar (energies,
	// menu bar and its options dropdown, alert panel, loading icon) and the mouse text box.
	static void Lobby()
	{
		Transform holder = Ui.Obj("LobbyManagerHolder", null).transform;
		GameObject lobby = Ui.Hidden(Ui.Tagged("LobbyManager", "LobbyManager", holder));
		LobbyManager manager = lobby.AddComponent<LobbyManager>();
		Transform bar = Ui.Obj("Bar", lobby.transform).transform;
		Transform energies = Ui.Obj("Energies", bar).transform;
		for (int i = 0; i < 10; i++) Ui.Children(Ui.Obj(((ElementType)i).ToString(), energies).transform, "Amount:T", "Icon:I");
		Transform menuBar = Ui.Obj("MenuBar", bar, typeof(MenuBar)).transform;
		Ui.Btn("MenuButton", menuBar, "Menu", manager.ToggleMenu);
		Transform options = Ui.Hidden(Ui.Obj("Options", menuBar)).transform;
		Ui.Btn("ExitButton", options, "Exit", manager.ExitGame);
		Ui.Btn("GridButton", options, "Hex Grid Off", () => manager.ToggleGrid());
		Ui.Btn("SoundFXButton", options, "Sound FX On", () => manager.ToggleSFX());
		Ui.Btn("MusicButton", options, "Music On", () => manager.ToggleMusic());
		Ui.Btn("TooltipsButton", options, "Tooltips On", () => manager.ToggleTooltips());
		Ui.Obj("Line", options, typeof(Image));
		Ui.Label("Version", options);
		Transform alerts = Ui.Hidden(Ui.Obj("Alerts", bar, typeof(Image), typeof(AlertChallenge))).transform;
		Ui.Obj("Icon", alerts, typeof(Image));
		Ui.Label("Text", alerts);
		Ui.Hidden(Ui.Label("ChallengeReceived", alerts, "Challenge received").gameObject);
		Transform invite = Ui.Hidden(Ui.Obj("Invite", alerts)).transform;
		Ui.Btn("AcceptButton", invite, "Accept", manager.InviteAccept);
		Ui.Btn("RejectButton", invite, "Reject", manager.InviteReject);
		Ui.Hidden(Ui.Btn("OkButton", alerts, "OK", manager.OK).gameObject);
		Ui.Hidden(Ui.Btn("MatchFoundButton", alerts, "OK", manager.MatchFoundOK).gameObject);
		Ui.Obj("Loading", bar, typeof(Image));
		Transform box = Ui.Hidden(Ui.Obj("MouseTextBox", lobby.transform, typeof(Image), typeof(MouseBox), typeof(MouseHoverBox))).transform;
		Ui.Children(box, "Title:T", "Text:T", "Icon:I");
	}
}

// An EventTrigger's pointer enter and exit entries, given by the host's hover.
public class PointerEvents : MonoBehaviour
{
	public UnityEvent enter = new UnityEvent(), exit = new UnityEvent();
	void OnMouseEnter() { enter.Invoke(); }
	void OnMouseExit() { exit.Invoke(); }
}
