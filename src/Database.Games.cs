/*
 * Coroutines that send named requests to the server through CreateServerRequestRoutine and read
 * its string results by position. Results are not returned; they are written to shared fields
 * (hasExceededMaxGamesResult, getGameResult, getTurnsForGameResult) or into the passed GameBoard,
 * so a caller must yield on the coroutine before reading them. getGame builds a board by chaining
 * GetPlayer twice, then getTurnsForGame, then GetGameTime, in that order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines
{
    public IEnumerator HasExceededMaxGames(LobbyInvite invite)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("account1ID", invite.accountSendID.ToString());
        parameters.Add("account2ID", invite.accountReceiveID.ToString());
        List<string> results = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("HasExceededMaxGames", parameters, results));

        // int.Parse throws if the server returns an empty or non-numeric first result.
        hasExceededMaxGamesResult = int.Parse(results[0]);
    }

    public IEnumerator getGame(int gameID)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("id", gameID.ToString());
        List<string> results = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("GetGame", parameters, results));

        // GetGame's results are positional: 0 and 1 are the player IDs, 2 is the winner ID, 3 the
        // map seed, 4 the version ID, and 5 is "1" or not for the InitGame flag.
        getGameResult = new GameBoard();
        getGameResult.InitGame(results[5] == "1");

        // GetPlayer writes into the shared getPlayerResult, so each player is copied out before
        // the next call overwrites it.
        yield return StartCoroutine("GetPlayer", int.Parse(results[0]));
        getGameResult.player1 = getPlayerResult;
        yield return StartCoroutine("GetPlayer", int.Parse(results[1]));
        getGameResult.player2 = getPlayerResult;
        getGameResult.playerWinnerID = int.Parse(results[2]);
        getGameResult.mapSeed = int.Parse(results[3]);
        getGameResult.versionID = int.Parse(results[4]);
        // Clearing the result and setting afterTurnID to 0 ensures the turn list read after this
        // yield comes from this fetch, not a previous one.
        getTurnsForGameResult = null;
        afterTurnID = 0;
        yield return StartCoroutine("getTurnsForGame", gameID.ToString());
        getGameResult.turnList = getTurnsForGameResult;
        getGameResult.id = gameID;
        // The turn and forfeit times are known before the game's first turn begins.
        yield return StartCoroutine("GetGameTime", getGameResult);
    }

    public IEnumerator AddGame(GameBoard newGame)
    {
        if (newGame.id <= -1)
        {
            // Abort abort, this is a massive error, lets get back to safety.
            yield break;
        }

        Dictionary<string, string> parameters = new Dictionary<string, string>();

        parameters.Add("id", newGame.id.ToString());
        parameters.Add("player1ID", newGame.player1.id.ToString());
        parameters.Add("player2ID", newGame.player2.id.ToString());
        parameters.Add("playerWinnerID", newGame.playerWinnerID.ToString());
        parameters.Add("mapSeed", newGame.mapSeed.ToString());
        parameters.Add("versionID", newGame.versionID.ToString());
        parameters.Add("accountUpNextID", newGame.accountUpNextID.ToString());
        List<string> results = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("AddGame", parameters, results));
        // The ID the server returns is written back into the caller's GameBoard.
        newGame.id = int.Parse(results[0]);
    }
}
