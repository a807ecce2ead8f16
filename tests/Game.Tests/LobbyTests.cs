// Tests of the lobby's jobs between two users, each a program running against one server stand-in.
using Xunit;

/// <summary>
/// Each test makes its own server and two hosts, which the using blocks dispose in reverse order.
/// </summary>
public class LobbyTests
{
	// Longer than the alert poll's longest interval.
	const string Poll = "wait 11", Ok = "click " + StandIns.Alerts + "/OkButton", MatchOk = "click " + StandIns.Alerts + "/MatchFoundButton";

	[Fact]
	public void TwoQuickSearchesMatchAndAStoppedSearchLeavesNoneBehind()
	{
		using (StandIns s = new StandIns())
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			amy.Show(StandIns.Enter("amy"));
			bob.Show(StandIns.Enter("bob"));
			// amy's Status click ends her first search, and the QuickMatch button goes back to its
			// idle label.
			Assert.Contains("journal/QuickMatch: Quick match", amy.Show("click QuickMatch", "click journal/Status"));
			// bob is still searching after a full poll, so amy's stopped search left nothing for
			// him to match.
			Assert.Contains("journal/Status: Searching for match", bob.Show("click QuickMatch", Poll));
			Assert.Contains("Alerts/Text: Match found against bob!", amy.Show("click QuickMatch", Poll));
			Assert.Contains("Alerts/Text: Match found against amy!", bob.Show(Poll));
			// amy, whose renewed search completed the match, moves first; bob's entry shows him
			// waiting.
			Assert.Contains("opponents/mnu_fab_gameinfo(Clone): vs. bob - Your turn for", amy.Show(MatchOk));
			Assert.Contains("opponents/mnu_fab_gameinfo(Clone): vs. amy - Waiting on opponent...", bob.Show(MatchOk));
		}
	}

	[Fact]
	public void DailySearchesMatchEachOtherButNotAQuickOne()
	{
		using (StandIns s = new StandIns())
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			amy.Show(StandIns.Enter("amy"));
			bob.Show(StandIns.Enter("bob"));
			amy.Show("click DailyMatch");
			// A quick search does not pair with amy's daily one; both are still searching after a
			// poll.
			Assert.Contains("journal/Status: Searching for match", bob.Show("click QuickMatch", Poll));
			Assert.Contains("journal/Status: Searching for match", amy.Show(Poll));
			// Clicking Status ends bob's quick search before his daily search, which then matches
			// amy.
			Assert.Contains("Alerts/Text: Match found against amy!", bob.Show("click journal/Status", "click DailyMatch", Poll));
			// A daily game's turn runs for a day, so the remaining time shows in the 23-hour
			// range.
			Assert.Contains("vs. amy - Your turn for 23h", bob.Show(MatchOk));
			Assert.Contains("vs. bob - Waiting on opponent...", amy.Show(Poll, MatchOk));
		}
	}

	// The challenger is on the main page when the accepted alert comes, and dismisses the alert
	// before it with OK.
	[Fact]
	public void AChallengeIsSentAcceptedAndBothListTheGame()
	{
		using (StandIns s = new StandIns())
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			amy.Show(StandIns.Enter("amy"));
			bob.Show(StandIns.Enter("bob"));
			string sent = amy.Show(Challenge("bob"));
			Assert.Contains("AccountInfo/ChallengeButton: Challenge", sent);
			Assert.Contains("Alerts/Text: Challenge sent to bob!", sent);
			string invite = bob.Show(Poll);
			Assert.Contains("Alerts/Text: Challenged by amy!", invite);
			Assert.Contains("Alerts/Invite/AcceptButton/Text: Accept", invite);
			// Accepting straight from the invite lists the game for bob as his turn.
			Assert.Contains("vs. amy - Your turn for", bob.Show("click " + StandIns.Alerts + "/Invite/AcceptButton"));
			string accepted = amy.Show("click CommunityPage/BackButton", Poll, Ok);
			Assert.Contains("Alerts/Text: bob accepted your challenge!", accepted);
			Assert.Contains("vs. bob - Waiting on opponent...", accepted);
			// A second OK clears the accepted alert, leaving no alert at all.
			Assert.DoesNotContain("Alerts/", amy.Show(Ok));
		}
	}

	[Fact]
	public void ARejectedChallengeMakesNoGame()
	{
		using (StandIns s = new StandIns())
		using (StandIns.Host amy = new StandIns.Host(s.Url))
		using (StandIns.Host bob = new StandIns.Host(s.Url))
		{
			amy.Show(StandIns.Enter("amy"));
			bob.Show(StandIns.Enter("bob"));
			amy.Show(Challenge("bob"));
			Assert.Contains("Alerts/Invite/RejectButton", bob.Show(Poll));
			string rejected = bob.Show("click " + StandIns.Alerts + "/Invite/RejectButton", Poll);
			// Rejecting leaves bob with no alert and no game entry.
			Assert.DoesNotContain("Alerts/", rejected);
			Assert.DoesNotContain("mnu_fab_gameinfo", rejected);
			// amy dismisses her sent alert, then polls, and still gets no game.
			Assert.DoesNotContain("mnu_fab_gameinfo", amy.Show("click CommunityPage/BackButton", Ok, Poll));
		}
	}

	static string[] Challenge(string name)
	{
		// The whole sequence goes to Show as one call: open Community, search for the name, then
		// press Challenge on the account found.
		return new[] { "click Community", "type CommunityPage/SearchField " + name, "click CommunityPage/SearchButton", "click CommunityPage/AccountInfo/ChallengeButton" };
	}
}
