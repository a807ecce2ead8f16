using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AlertChallenge: MonoBehaviour
{
	public LobbyInvite lobby;

	public AlertChallenge ()
	{
	}


	private void Start ()
	{
	}


	private void Update ()
	{
	}


	public IEnumerator Init (LobbyInvite invite)
	{
		this.lobby = invite;
		// Yielding the started coroutine makes Init wait until GetAccountByID finishes, so
		// getAccountResult is filled before the label reads it.
		yield return Database.dbObj.GetComponent<Database> ().StartCoroutine ("GetAccountByID", this.lobby.accountSendID);
		// Child index 1 must hold a Text component.
		this.transform.GetChild (1).GetComponent<Text> ().text = Database.getAccountResult.username + "\nhas challenged you!";
	}


	public void Accept ()
	{
	}


	public void Reject ()
	{
	}
}
