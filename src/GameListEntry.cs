/*
 * A value type carrying one row of an account's game list: opponent, game id, winner, both
 * deadlines and whose turn is next.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public struct GameListEntry {
	public string opponentName;
	public int gameID;
	public int playerWinnerID;
	public DateTime timeNextTurnExpire;
	public DateTime timeGameForfeit;
	public int nextPlayerAccountID;

	public
	GameListEntry(
		string name,
		int id,
		DateTime nextTurnExpire,
		DateTime gameForfeit,
		int nextPlayerID) {
		// playerWinnerID always starts at 0 from this constructor.
		this = default(GameListEntry);
		opponentName = name;
		gameID = id;
		playerWinnerID = 0;
		timeNextTurnExpire = nextTurnExpire;
		timeGameForfeit = gameForfeit;
		nextPlayerAccountID = nextPlayerID;
	}
}
