using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic; 

// This is a kind of wrapper for the website database told to the the gamemanager
public partial class Database : Coroutines
{
	// Gets player by ID
	public IEnumerator GetPlayer (int playerID)
	{
		// Get the player's info
		var parameters = new Dictionary<string, string> ();
		parameters.Add ("id", playerID.ToString ());
		List<string> results = new List<string>();
		yield return StartCoroutine (CreateServerRequestRoutine ("GetPlayer", parameters, results));
		
		// Field order from the server is fixed: results[0] int, [1] float, [2] int, [3] string; an
		// empty or short reply throws here. Parsing uses the current culture.
		getPlayerResult = new Player (int.Parse( results[0]), float.Parse(results[1]), int.Parse (results[2]), results[3]);
		// The id is taken from the argument, not from the server's reply.
		getPlayerResult.id = playerID;
		
		// Get the account info that goes with that player
		yield return StartCoroutine ("GetAccountByID", getPlayerResult.accountID);
		// Reads the field written by GetAccountByID, so it must come after the yield above.
		getPlayerResult.playerName = getAccountResult.username;

	}

	// Adds a Movement to the database and sets the new movement's ID accordingly
	public IEnumerator AddMovement (CreatureMove newMovement)
	{
		var parameters = new Dictionary<string, string> ();
		parameters.Add ("id", newMovement.id.ToString ());
		parameters.Add ("movePath", encodeTileCoordList(newMovement.movePath));
		parameters.Add ("moveDistance", newMovement.moveDistance.ToString ());
		List<string> result = new List<string> ();
		yield return StartCoroutine (CreateServerRequestRoutine ("AddMovement", parameters, result));
		// The server-assigned id overwrites the one sent.
		newMovement.id = int.Parse (result[0]);
	}

	// Adds a Player to the database
	public IEnumerator AddPlayer (Player newPlayer)
	{
		// A negative id ends the coroutine without a request, leaving the id unchanged.
		if (newPlayer.id < 0)
		{
			yield break;
		}
		var parameters = new Dictionary<string, string> ();
		parameters.Add ("id", newPlayer.id.ToString ());
		parameters.Add ("accountID", newPlayer.accountID.ToString ());
		parameters.Add ("timerBank", newPlayer.timerBank.ToString ());
		parameters.Add ("lastViewedTurnID", newPlayer.lastViewedTurnID.ToString ());
		parameters.Add ("creatureAbilities", Player.EncodeCreatureAbilities(newPlayer.creatureAbilities));
		List<string> result = new List<string> ();
		yield return StartCoroutine (CreateServerRequestRoutine ("AddPlayer", parameters, result));
		newPlayer.id = int.Parse (result[0]);
	}

}
