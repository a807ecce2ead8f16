// Tests of the MainMenu scene's jobs, typed as a user would against the server stand-in.
using System.Linq;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Menu opens the menu bar's options, and Exit is the options' exit button. From the menu, Exit
	/// logs out to Login.
	/// </summary>
	const string Menu = "click " + StandIns.MenuBar + "/MenuButton", Exit = "click " + StandIns.MenuBar + "/Options/ExitButton";

	// The screens that `show` printed, each starting with its scene's name.
	static string[] Screens(StandIns s, params string[][] commands)
	{
		// Skip(1) drops the text before the first screen, so index 0 here is the first `show`,
		// unlike the raw splits in the other tests.
		return s.Run(commands.SelectMany(c => c).ToArray()).Split("[scene ").Skip(1).ToArray();
	}

	[Fact]
	public void EnteringTheMenuLoadsTheAccountItsGamesAndCreatures()
	{
		using (StandIns s = new StandIns())
		{
			// Last() is the screen shown while the pointer is over the creature's name, which is
			// the moment its tooltip is on screen.
			string screen = Screens(s, StandIns.Enter("amy"), new[] { "hover creatures/Mole/Name", "show" }).Last();
			Assert.StartsWith("MainMenu]", screen);
			Assert.Contains("Canvas/journal/QuickMatch: Quick match", screen);
			Assert.DoesNotContain("Loading", screen);
			// "\\n" is a backslash followed by n, matching the line breaks as the printed screen
			// writes them.
			Assert.Contains("MouseTextBox/Text: Earth-type creature\\nClaw\\nScent Track\\nSharp Body\\n\\nAttribute abilities:\\nArmor Shredder\\nSlashing Frenzy\\nMaim\\nBlood Scent", screen);
		}
	}

	[Fact]
	public void SettingsTogglesFlipTheirLabelsAndAreKeptAfterLoggingInAgain()
	{
		using (StandIns s = new StandIns())
		{
			string options = "click " + StandIns.MenuBar + "/Options/";
			// Four toggles are flipped, the menu is shown, and the user exits to Login. After
			// logging in again, the menu is shown a second time. Both screens must carry all four
			// flipped labels, which proves the settings survive the new login.
			string[] screens = Screens(s, StandIns.Enter("amy"), new[] { Menu, options + "MusicButton", options + "SoundFXButton", options + "TooltipsButton", options + "GridButton", "show", Exit },
				StandIns.LogIn("amy"), new[] { Menu, "show" });
			foreach (string screen in screens)
				foreach (string label in new[] { "MusicButton/Text: Music Off", "SoundFXButton/Text: Sound FX Off", "TooltipsButton/Text: Tooltips Off", "GridButton/Text: Hex Grid On" })
					Assert.Contains(label, screen);
		}
	}

	[Fact]
	public void AnAbilityPutInACreaturesSlotIsSaved()
	{
		using (StandIns s = new StandIns())
		{
			// Potential5 is placed in Slot1 and the user logs out and back in. The tooltip then
			// lists Manhunt where Armor Shredder was first.
			string screen = Screens(s, StandIns.Enter("amy"), new[] { "click creatures/Mole/Name", "click journal_creaturepage/Abilities/Potential5",
				"click journal_creaturepage/Abilities/Slot1", Menu, Exit }, StandIns.LogIn("amy"), new[] { "hover creatures/Mole/Name", "show" }).Last();
			Assert.Contains("Attribute abilities:\\nManhunt\\nSlashing Frenzy\\nMaim\\nBlood Scent", screen);
		}
	}

	[Fact]
	public void TheCommunityPageFindsAccountsAndAddsAndRemovesFriends()
	{
		using (StandIns s = new StandIns())
		{
			string page = "CommunityPage/", friend = "click CommunityPage/AccountInfo/FriendButton";
			// bob is registered first, and Register ends on Back so amy can enter from Login. The
			// last search is clicked without typing, so it relies on the field still holding bob.
			// The second friend click then undoes the first.
			string[] screens = Screens(s, StandIns.Register("bob"), StandIns.Enter("amy"), new[] { "click Community", "type " + page + "SearchField nobody", "click " + page + "SearchButton", "show",
				"type " + page + "SearchField bob", "click " + page + "SearchButton", "show", friend, "show",
				"click " + page + "BackButton", "click Community", "click " + page + "SearchButton", friend, "show" });
			Assert.Contains("SearchStatus: Account not found", screens[0]);
			Assert.Contains("AccountInfo/Username: bob", screens[1]);
			// Only a digit after "Joined on" is checked, so any date format starting with a number
			// passes.
			Assert.Matches(@"AccountInfo/Joined: Joined on \d", screens[1]);
			Assert.Contains("FriendButton: Unfriend", screens[2]);
			Assert.Contains("Friends/mnu_fab_accountinfo(Clone): bob", screens[2]);
			Assert.Contains("FriendButton: Add Friend", screens[3]);
			Assert.DoesNotContain("Friends/mnu_fab_accountinfo", screens[3]);
		}
	}

	[Fact]
	public void TutorialSlidesStepForwardAndBackThenLeaveForTheMainPage()
	{
		using (StandIns s = new StandIns())
		{
			string next = "click TutorialPages";
			// From page 1, two clicks reach page 3 and the right click goes back to page 2. Eight
			// more clicks then pass page 9 (2 + 7 = 9), so the eighth click leaves the slides.
			string[] screens = Screens(s, StandIns.Enter("amy"), new[] { "click Tutorial", "show", next, next, "show", "rclick", "show" },
				Enumerable.Repeat(next, 8).ToArray(), new[] { "show" });
			Assert.Contains("TutorialPages/Page1: Tutorial page 1 of 9", screens[0]);
			Assert.Contains("TutorialPages/Page3:", screens[1]);
			Assert.Contains("TutorialPages/Page2:", screens[2]);
			Assert.DoesNotContain("TutorialPages", screens[3]);
			Assert.Contains("journal/QuickMatch", screens[3]);
		}
	}

	[Fact]
	public void RightClickOrAPagesBackButtonReturnsToTheMainPage()
	{
		using (StandIns s = new StandIns())
		{
			// Three ways back are tried: a right click on the creature page, Community's back
			// button, and the creature page's back button.
			string[] screens = Screens(s, StandIns.Enter("amy"), new[] { "click creatures/Mole/Name", "rclick", "show", "click Community", "click CommunityPage/BackButton", "show",
				"click creatures/Mole/Name", "click journal_creaturepage/BackButton", "show" });
			foreach (string screen in screens)
			{
				Assert.Contains("journal/QuickMatch", screen);
				Assert.DoesNotContain("journal_creaturepage/", screen);
				Assert.DoesNotContain("CommunityPage/", screen);
			}
		}
	}

	[Fact]
	public void LoggingOutGoesBackToLoginAndLoggingInAgainWorks()
	{
		using (StandIns s = new StandIns())
		{
			// amy has finished the tutorial during Enter, so logging in again goes straight to
			// MainMenu.
			string[] screens = Screens(s, StandIns.Enter("amy"), new[] { Menu, Exit, "show" }, StandIns.LogIn("amy"), new[] { "show" });
			Assert.StartsWith("Login]", screens[0]);
			Assert.StartsWith("MainMenu]", screens[1]);
			Assert.Contains("journal/QuickMatch", screens[1]);
		}
	}
}
