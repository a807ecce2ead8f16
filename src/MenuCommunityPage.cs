/*
 * Runs the community screen of the menu: it searches an account by username, lists friends, adds
 * or removes a friend and sends a challenge. Each action starts a coroutine that waits on a
 * Database coroutine and then reads a static Database result field, so the UI update comes only
 * after that call has finished. The page is found as Canvas child 3. currentlyViewingAccount is
 * read by the challenge and friend-toggle coroutines, so it must hold the viewed account before
 * they run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuCommunityPage : MonoBehaviour {
	public FriendRequest currentlyViewingAccount;
	/// <summary>
	/// Makes ToggleFriend ignore clicks while a toggle coroutine is still running;
	/// ToggleFriendCoroutine clears it at its end.
	/// </summary>
	public bool isTogglingFriend; 

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	//onclicks
	public void GoToMainMenu() {
		// Hides this page (Canvas child 3) and shows Canvas child 1.
		GameObject.Find("Canvas").transform.GetChild(3).gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.GetChild(1).gameObject.SetActive(true);
	}

	public void BoxSearch() {
		StartCoroutine("SearchForAccount");
	}

	public IEnumerator SearchForAccount() {
		// The page's child 2 serves as the status text, and the search box stays hidden while
		// loading.
		Transform searchBox = GameObject.Find("Canvas").transform.GetChild(3).GetChild(3);
		searchBox.gameObject.SetActive(false);
        searchBox.parent.GetChild(2).gameObject.SetActive(true);
		searchBox.parent.GetChild(2).GetComponent<Text>().text = "Loading...";

		// The username is read from this object's child 1 input field; waiting here means
		// getAccountResult is checked only after the lookup ends.
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("GetAccountByUsername", transform.GetChild(1).GetComponent<InputField>().text);
		if (Database.getAccountResult != null) {
			searchBox.parent.GetChild(2).gameObject.SetActive(false);
			MainMenuManager.manager.ShowAccountInfo(new FriendRequest(Account.myAccount.accountID, Database.getAccountResult.accountID, Database.getAccountResult.username, Database.getAccountResult.addTime, 0));
		} else {
			searchBox.parent.GetChild(2).gameObject.SetActive(true);
			searchBox.parent.GetChild(2).GetComponent<Text>().text = "Account not found";
		}
	}

	public void SendChallenge() {
		StartCoroutine("SendChallengeCoroutine");
	}

	public IEnumerator SendChallengeCoroutine() {
		transform.GetChild(3).GetChild(2).GetComponent<Text>().text = "Sending...";
        // The invite is stored first, then attached to the receiver's Invite alert. A
        // ChallengeSent alert is then added for the sender.
        LobbyInvite sendLobby = new LobbyInvite(Account.myAccount.accountID, currentlyViewingAccount.accountReceiveID, false, 0);
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("SendAccountLobby", sendLobby);
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("AddAlert", new Notification(currentlyViewingAccount.accountReceiveID, "Challenged by " + Account.myAccount.username + "!", NotificationType.Invite, sendLobby));
		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("AddAlert", new Notification(Account.myAccount.accountID, "Challenge sent to " + currentlyViewingAccount.username + "!", NotificationType.ChallengeSent, null));
		// GetAlerts is not awaited, so the label resets before the alerts reload.
		LobbyManager.lobbyManager.StartCoroutine("GetAlerts", Account.myAccount.accountID);
		transform.GetChild(3).GetChild(2).GetComponent<Text>().text = "Challenge";
	}

	public IEnumerator LoadFriendsList() {
		Transform friendList = GameObject.Find("Canvas").transform.GetChild(3).GetChild(4);
		friendList.GetChild(0).gameObject.SetActive(true);

		// Removes every existing row except child 0, the loading indicator.
		for (int i = friendList.childCount - 1; i > 0; i--) {
			Object.Destroy(friendList.GetChild(i).gameObject);
		}

		yield return Database.dbObj.GetComponent<Database>().StartCoroutine("DoGetAccountFriendForAccountSend", Account.myAccount.accountID);

		friendList.GetChild(0).gameObject.SetActive(false);
		for (int i = 0; i < Database.getAccountFriendForAccountSendResult.Count; i++) {
			GameObject friendInfo = (GameObject)Object.Instantiate(Resources.Load<GameObject>("Sprite/Gui/mnu_fab_accountinfo"));
			friendInfo.transform.parent = friendList;
			// Rows stack 25 units apart, starting 40 below the list origin: row 0 sits at y = -40
			// and row 2 at y = -90.
			friendInfo.transform.localPosition = new Vector3(0, -i * 25 - 40);
			friendInfo.GetComponent<Text>().text = Database.getAccountFriendForAccountSendResult[i].username;
			friendInfo.GetComponent<MenuAccountInfo>().accountFriend = Database.getAccountFriendForAccountSendResult[i];
		}
	}

	public void ToggleFriend() {
		if (!isTogglingFriend) {
			StartCoroutine("ToggleFriendCoroutine");
		}
	}

	public IEnumerator ToggleFriendCoroutine() {
		isTogglingFriend = true;
		Transform but = GameObject.Find("Canvas").transform.GetChild(3).GetChild(3).GetChild(3);
		// The button label holds the state. "Unfriend" takes the removal path by id and then sets
		// the id to 0.
		if (but.GetComponent<Text>().text == "Unfriend") {
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("DoRemoveAccountFriend", currentlyViewingAccount.id);
			but.GetComponent<Text>().text = "Add Friend";
			currentlyViewingAccount.id = 0;
		} else {
			yield return Database.dbObj.GetComponent<Database>().StartCoroutine("DoAddAccountFriend", currentlyViewingAccount);
			but.GetComponent<Text>().text = "Unfriend";
		}

		// The reload is not awaited, so isTogglingFriend clears before the list is rebuilt.
		GameObject.Find("Canvas").transform.GetChild(3).GetComponent<MenuCommunityPage>().StartCoroutine("LoadFriendsList");
		isTogglingFriend = false;
	}
}
