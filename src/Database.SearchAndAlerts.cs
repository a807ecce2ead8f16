using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Database : Coroutines {

	public IEnumerator GetAccountForUsername(string username, List<AccountSummary> outIDs) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("username", username);

		List<string> IDs = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("GetAccountForUsername", fields, IDs));
		getAccountForUsernameResult = new List<AccountSummary>();
		// The reply is a flat list, three strings per account (ID, username, date); any trailing
		// one or two strings are dropped by the integer division. The outIDs parameter is never
		// filled; results go to getAccountForUsernameResult.
		for (int i = 0; i < IDs.Count / 3; i++)
			getAccountForUsernameResult.Add(new AccountSummary(int.Parse(IDs[i * 3 + 0]), IDs[i * 3 + 1], System.DateTime.Parse(IDs[i * 3 + 2])));
	}


	public IEnumerator RemoveAccountLobbySearch(LobbyInvite invite) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("account1ID", "" + invite.accountSendID);
		fields.Add("account2ID", "" + invite.accountReceiveID);

		List<string> boolean = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("RemoveAccountLobbySearches", fields, boolean));

		// Throws if the server returned no strings.
		removeAccountLobbyResult = bool.Parse(boolean[0]);
	}

	public IEnumerator GetAlertForAccount(int accountID) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("accountID", "" + accountID);

		List<string> IDs = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("GetAlertForAccount", fields, IDs));

		getAlertForAccountResult = new List<Notification>();
		// Four strings per alert: id, text, alert type number, lobby ID.
		for (int i = 0; i < IDs.Count / 4; i++) {
			// Each alert waits for its lobby fetch before being built, because
			// getAccountLobbyResult is a shared field overwritten by every fetch.
			yield return StartCoroutine("GetAccountLobby", int.Parse(IDs[i * 4 + 3]));
			Notification chosen = new Notification(accountID, IDs[i * 4 + 1], ((NotificationType)int.Parse(IDs[i * 4 + 2])), getAccountLobbyResult);
			chosen.id = int.Parse(IDs[i * 4 + 0]);
			getAlertForAccountResult.Add(chosen);
		}
	}

	public IEnumerator AddAlert(Notification newAlert) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("id", "" + newAlert.id);
		fields.Add("accountID", "" + newAlert.accountID);
		fields.Add("text", newAlert.text);
		fields.Add("alertType", "" + ((int)newAlert.alertType));
		// A missing lobby is sent as ID 0.
		fields.Add("accountLobbyID", "" + (newAlert.accountLobby == null ? "0" : "" + newAlert.accountLobby.id));

		List<string> id = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("AddAlert", fields, id));

		// The server's reply overwrites the id the caller passed in.
		newAlert.id = int.Parse(id[0]);
	}


	public IEnumerator RemoveAlert(int alertID) {
		Dictionary<string, string> fields = new Dictionary<string, string>();
		fields.Add("id", "" + alertID);

		List<string> boolean = new List<string>();
		yield return StartCoroutine(CreateServerRequestRoutine("RemoveAlert", fields, boolean));
	}
}
