/*
 * Account lookups run as Unity coroutines that send a named server request with string parameters,
 * wait for it, then read the response list as positional fields. Results land in the shared fields
 * getAccountResult and getAccountSettingsResult instead of return values, so a caller must wait
 * for the coroutine to finish before reading them. Any unexpected response shape sets the field to
 * null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines {
	public IEnumerator GetAccountByUsername(string username) {
		var parameters = new Dictionary<string, string>() { { "username", username } };
		var response = new List<string>();

		yield return StartCoroutine(CreateServerRequestRoutine("GetAccountByUsername", parameters, response));

		// A match returns exactly three fields: numeric id, a string, and a parseable date; any
		// other count yields null.
		if(response.Count == 3) {
			// Yielding waits for the settings coroutine, because getAccountSettingsResult is read
			// on the next line.
			yield return StartCoroutine("GetAccountSettingsByAccountID", int.Parse(response[0]));
			getAccountResult = new Account(int.Parse(response[0]), response[1], DateTime.Parse(response[2]), getAccountSettingsResult);
		} else {
			getAccountResult = null;
		}
	}

	public IEnumerator GetAccountByID(int id) { 
		var parameters = new Dictionary<string, string>() { { "id", id.ToString() } };
		var response = new List<string>();

		yield return StartCoroutine(CreateServerRequestRoutine("GetAccountByID", parameters, response));

		if(response.Count == 3) {
			yield return StartCoroutine("GetAccountSettingsByAccountID", int.Parse(response[0]));
			getAccountResult = new Account(int.Parse(response[0]), response[1], DateTime.Parse(response[2]), getAccountSettingsResult);
		} else {
			getAccountResult = null;
		}
	}

	public IEnumerator getAccountSettings(int id) {
		var parameters = new Dictionary<string, string>() { { "id", id.ToString() } };
		var response = new List<string>();

		yield return StartCoroutine(CreateServerRequestRoutine("GetAccountSettings", parameters, response));

		if(response.Count > 2) {
			// Flags count as true only when the field is exactly "1"; response[0] is passed last,
			// response[1] first.
			getAccountSettingsResult = new AccountSettings(int.Parse(response[1]), response[2] == "1", response[3] == "1", response[4] == "1", response[5] == "1", Player.ParseCreatureAbilities(response[6]), response[7] == "1", int.Parse(response[0]));
		} else {
			getAccountSettingsResult = null;
		}
	}
}
