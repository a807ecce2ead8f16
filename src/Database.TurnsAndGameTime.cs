using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class Database : Coroutines
{
	/// <summary>    
	/// Get turn from Server
	/// </summary>
	/// <param name="turnID"></param>
	public IEnumerator GetTurn(int turnID) {
		// Post data
		Dictionary<string, string> postData = new Dictionary<string, string>();
		postData.Add("id",turnID.ToString ());
		// Post Request to Server
		List<string> results = new List<string>();
		// Suspends until the request routine finishes; the parsing below assumes it has filled
		// results by then.
		yield return StartCoroutine(CreateServerRequestRoutine("GetTurn",postData,results));
		// pull out all the resulting data
		Database.getTurnResult=new Turn();
		Database.getTurnResult.id=turnID;
		Database.getTurnResult.gameID=int.Parse (results[0]);
		Database.getTurnResult.InitializeForGame (Database.getTurnResult.gameID);
		Database.getTurnResult.turnFinished=(results[1]=="1");
		Database.getTurnResult.phaseOrder=new List<AbilityCategory>();
		string[] phaseOrder;
		// An empty phase list leaves phaseOrder empty and loads no ability or movement.
		if (results[3].Length>0) {
			phaseOrder=results[3].Split(new char[]{','});
			for (int i=0; i<phaseOrder.Length; i++) {
				// Each comma-separated entry is an integer cast to AbilityCategory; a non-numeric
				// entry makes int.Parse throw.
				AbilityCategory p=(AbilityCategory)(int.Parse (phaseOrder [i]));
				Database.getTurnResult.phaseOrder.Add (p);
				// The ID for each category comes from a fixed slot: results[4] for attribute,
				// results[5] for elemental, results[6] for movement. The category's place in
				// phaseOrder does not change which slot is read.
				switch (p) {
				case AbilityCategory.AbilityAttribute:
					yield return StartCoroutine("getAbility",int.Parse (results[4]));
					// getAbilityResult is shared state, so it is read right after its own load,
					// before the next phase starts another load.
					Database.getTurnResult.abilityAttribute=Database.getAbilityResult.WithTurn(Database.getTurnResult);
					break;
				case AbilityCategory.AbilityElemental:
					yield return StartCoroutine("getAbility",int.Parse (results[5]));
					Database.getTurnResult.abilityElemental=Database.getAbilityResult.WithTurn(Database.getTurnResult);
					break;
				case AbilityCategory.Movement:
					yield return StartCoroutine("getMovement",int.Parse (results[6]));
					Database.getTurnResult.movement=Database.getMovementResult;
					break;
				// Other categories are recorded in phaseOrder but load nothing.
				default: break;
				}
			}
		}
		yield break;
	}


	/// <summary>    
	/// Get game time (accountUpNextID, timeNextTurnExpire, timeGameForfeit) from Server
	/// </summary>
	/// <param name="game"></param>
	public IEnumerator GetGameTime(GameBoard game) {
		// An id of -1 or less skips the server call and leaves the game's timing unchanged.
		if (game.id > -1) {
			// Post data
			Dictionary<string, string> postData = new Dictionary<string, string>();
			postData.Add("id",game.id.ToString ());
			// Post Request to Server
			List<string> results = new List<string>();
			yield return StartCoroutine(CreateServerRequestRoutine("GetGameTime",postData,results));
			// pull out all the resulting data
			game.accountUpNextID = int.Parse (results[0]);
			// DateTime.Parse reads the text with the current culture's format.
			game.timeNextTurnExpire = System.DateTime.Parse (results[1]);
			game.timeGameForfeit = System.DateTime.Parse (results[2]);
		}
	}


	/// <summary>    
	/// Send game time (accountUpNextID, timeNextTurnExpire, timeGameForfeit) to Server
	/// </summary>
	/// <param name="game"></param>
	public IEnumerator AddGameTime(GameBoard game) {
		if (game.id > -1) {
			// Post data
			Dictionary<string, string> postData = new Dictionary<string, string>();
			postData.Add("gameID",game.id.ToString ());
			postData.Add("accountUpNextID",game.accountUpNextID.ToString ());
			// These use the current culture's format, the same format the parse in GetGameTime
			// reads.
			postData.Add("timeNextTurnExpire",game.timeNextTurnExpire.ToString ());
			postData.Add("timeGameForfeit",game.timeGameForfeit.ToString ());
			// Post Request to Server
			List<string> results = new List<string>();
			// The server's reply is not read.
			yield return StartCoroutine(CreateServerRequestRoutine("AddGameTime",postData,results));
		}
	}

}
