/*
 * Holds an account summary (id, name, creation date) and a list item that opens the account view.
 * Every public handler passes accountFriend to MainMenuManager.manager.ShowAccountInfo, so they
 * differ only in which UI event calls them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public struct AccountSummary {
	public int accountID;
	public string username;
	public DateTime creationDate;
	
	public AccountSummary(int id, string n, DateTime cD) {
		accountID = id;
		username = n;
		creationDate = cD;
	}
}

public class MenuAccountInfo : MonoBehaviour {

	public FriendRequest accountFriend;
	
	private void Start() {
		// Forces the item's scale to one when it starts.
		transform.GetComponent<RectTransform>().localScale = Vector3.one;
	}

	private void Update() {
		
	}

	public void LoadAccountInfo() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}
	
	public void OpenAccountInfoFromCard() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}

	public void OpenAccountInfoFromPanel() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}

	public void OpenAccountInfoFromList() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}

	public void OpenAccountInfoFromMenu() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}

	public void OpenAccountInfoFromButton() {
		MainMenuManager.manager.ShowAccountInfo(accountFriend);
	}
}
