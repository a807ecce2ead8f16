/*
 * Coroutines that send named server requests with string fields and turn the returned flat list of
 * strings into results: an account lookup by username, lobby-search removal, and fetching, adding
 * and removing alerts. Each one waits on CreateServerRequestRoutine, then reads the list in
 * fixed-size rows. Most outcomes go into shared fields such as getAlertForAccountResult instead of
 * being returned, so callers read those fields after the coroutine completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Database : Coroutines {

	public IEnumerator GetAccountForUsername(string username, List<AccountSummary> outIDs) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("username", username);

		List<string> results = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("GetAccountForUsername", fields, results));
		getAccountForUsernameResult = new List<AccountSummary>();
		// Rows are three strings each (int, string, date); integer division drops any partial row,
		// so 7 strings give 2 accounts.
		for (int i = 0; i < results.Count / 3; i++)
			getAccountForUsernameResult.Add(new AccountSummary(int.Parse(results[i * 3 + 0]), results[i * 3 + 1], System.DateTime.Parse(results[i * 3 + 2])));
	}


	public IEnumerator RemoveAccountLobbySearch(LobbyInvite invite) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("account1ID", "" + invite.accountSendID);
		fields.Add("account2ID", "" + invite.accountReceiveID);

		List<string> results = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("RemoveAccountLobbySearches", fields, results));

		// Only the first returned string is read, parsed as a boolean.
		removeAccountLobbyResult = bool.Parse(results[0]);
	}

	public IEnumerator GetAlertForAccount(int accountID) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("accountID", "" + accountID);

		List<string> results = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("GetAlertForAccount", fields, results));

		getAlertForAccountResult = new List<Notification>();
		// Each row is four strings: alert id, text, type number and lobby id.
		for (int i = 0; i < results.Count / 4; i++) {
			// Waiting here for GetAccountLobby, started by name, comes before
			// getAccountLobbyResult is read on the next line, so lookups run one row at a time.
			yield return StartCoroutine("GetAccountLobby", int.Parse(results[i * 4 + 3]));
			Notification alert = new Notification(accountID, results[i * 4 + 1], ((NotificationType)int.Parse(results[i * 4 + 2])), getAccountLobbyResult);
			alert.id = int.Parse(results[i * 4 + 0]);
			getAlertForAccountResult.Add(alert);
		}
	}

	public IEnumerator AddAlert(Notification newAlert) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("id", "" + newAlert.id);
		fields.Add("accountID", "" + newAlert.accountID);
		fields.Add("text", newAlert.text);
		fields.Add("alertType", "" + ((int)newAlert.alertType));
		// An alert with no lobby sends 0 as its lobby id.
		fields.Add("accountLobbyID", "" + (newAlert.accountLobby == null ? "0" : "" + newAlert.accountLobby.id));

		List<string> results = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("AddAlert", fields, results));

		// The first returned string replaces the alert's id.
		newAlert.id = int.Parse(results[0]);
	}


	public IEnumerator RemoveAlert(int alertID) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("id", "" + alertID);

		List<string> results = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("RemoveAlert", fields, results));
	}
}
