/*
 * Wraps server calls for a partial Database class as IEnumerators that Unity coroutines can run.
 * Some methods build an enumerator object, give it its arguments and a reference back to this
 * Database, and return it for the caller to run. The others are iterator methods: they post a
 * string dictionary through CreateServerRequestRoutine, wait for it with StartCoroutine, and parse
 * the returned strings into a field on this class. Those fields are set only after the nested
 * request finishes, so callers must let the enumerator run to completion before reading them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines
{
	public IEnumerator GetAccountLobbyForAccountSendRequest(int accountSendID)
	{
		// Unlike the routines below, this returns a prebuilt enumerator object instead of
		// yielding.
		AccountLobbyForSendRequest request = new AccountLobbyForSendRequest();
		request.accountSendID = accountSendID;
		request.Owner = this;
		return request;
	}

	public IEnumerator RemoveAccountLobbySearchRequest(LobbyInvite invite)
	{
		RemoveAccountLobbySearchesEnumerator request = new RemoveAccountLobbySearchesEnumerator();
		request.invite = invite;
		request.Owner = this;
		return request;
	}

	public IEnumerator FindMatchRequest(int accountSendID)
	{
		Dictionary<string, string> post = new Dictionary<string, string>();
		post.Add("accountSendID", accountSendID.ToString());
        // Because this is an iterator method, the body is deferred until the first MoveNext, so
        // the quick-game flag is read when the coroutine starts rather than when FindMatchRequest
        // is called; it is sent as "1" or "0".
        post.Add("isSearchingForQuickGame", LobbyManager.lobbyManager.isSearchingForQuickGame ? "1" : "0"); 
		
		List<string> serverResults = new List<string>();
		
		// Yielding the Coroutine returned by StartCoroutine suspends this routine until the nested
		// request has finished filling serverResults.
		yield return StartCoroutine(CreateServerRequestRoutine("DoFindMatch", post, serverResults));
		
		// Only the first returned string is used; an empty result list throws here, and
		// doFindMatchResult then keeps its previous value.
		doFindMatchResult = int.Parse(serverResults[0]);
	}

	public IEnumerator GetAbilityRequest(int abilityID)
	{
		AbilityRequest request = new AbilityRequest();
		request.abilityID = abilityID;
		request.owner = this;
		return request;
	}

	public IEnumerator GetTurnsForGameRequest(string gameID)
	{
		ListIterator request = new ListIterator();
		request.gameID = gameID;
		request.owner = this;
		return request;
	}

	public IEnumerator TestInsertRequest()
	{
		TestInsertCoroutine request = new TestInsertCoroutine();
		request.owner = this;
		return request;
	}

	public IEnumerator CreateGameRequest(GameBoard newGame)
	{
		AddGameIterator request = new AddGameIterator();
		request.newGame = newGame;
		request.owner = this;
		return request;
	}

	public IEnumerator RemoveAccountLobbySearchesRequest(LobbyInvite invite)
	{
		// Builds the same enumerator as RemoveAccountLobbySearchRequest.
		RemoveAccountLobbySearchesEnumerator request = new RemoveAccountLobbySearchesEnumerator();
		request.invite = invite;
		request.Owner = this;
		return request;
	}

	public IEnumerator GetGamesForAccountRequest(int accountID)
	{		
		Dictionary<string, string> post = new Dictionary<string, string>();
		post.Add("accountID", accountID.ToString());
		
		List<string> serverResults = new List<string>();
		
		yield return StartCoroutine(CreateServerRequestRoutine("GetGamesForAccount", post, serverResults));
		
		// Each game is sent as five consecutive strings: a text value, an int, two dates and
		// another int, in that order.
		const int NUM_RESULTS = 5;
		// A new list is assigned on every run, so a list read from an earlier run is not changed
		// by this one.
		getGamesForAccountResult = new List<GameListEntry>();
		
		// Integer division drops a trailing partial group; for example, 12 strings give two
		// entries and the last two strings are ignored. A group is skipped when its first or
		// second string is empty.
		for (int i = 0; i < serverResults.Count / NUM_RESULTS; i++)
			if (serverResults[i * NUM_RESULTS].Length > 0 && serverResults[i * NUM_RESULTS + 1].Length > 0) 
				getGamesForAccountResult.Add(new GameListEntry(serverResults[i * NUM_RESULTS],int.Parse(serverResults[i * NUM_RESULTS + 1]), 
                                                      System.DateTime.Parse(serverResults[i * NUM_RESULTS + 2]), System.DateTime.Parse(serverResults[i * NUM_RESULTS + 3]), int.Parse(serverResults[i * NUM_RESULTS + 4])));

        // sort by the time the next turn expires
        getGamesForAccountResult.Sort((a, b) => a.timeNextTurnExpire.CompareTo(b.timeNextTurnExpire));
	}

	public IEnumerator GetAccountSettingsByAccountIDRequest(int id)
	{
		AccountSettingsEnumerator request = new AccountSettingsEnumerator();
		request.id = id;
		request.owner = this;
		return request;
	}

	public IEnumerator GetAccountLobbyRequest(int accountLobbyID)
	{
		AccountLobbyRequest request = new AccountLobbyRequest();
		request.accountLobbyID = accountLobbyID;
		request.Owner = this;
		return request;
	}

	public IEnumerator GetPlayerRequestById(int playerID)
	{
		GetPlayerIterator request = new GetPlayerIterator();
		request.playerID = playerID;
		// This enumerator takes the Database through a field named database, where the others use
		// owner or Owner.
		request.database = this;
		return request;
	}

	public IEnumerator GetMovementRequest(int movementID)
	{
		GetMovementEnumerator request = new GetMovementEnumerator();
		request.movementID = movementID;
		request.owner = this;
		return request;
	}

	public IEnumerator SubmitGameTimeRequest(GameBoard game)
	{
		AddGameTimeRequest request = new AddGameTimeRequest();
		request.game = game;
		request.owner = this;
		return request;
	}

	public IEnumerator GetLatestVersion()
	{
		Dictionary<string, string> post = new Dictionary<string, string>();

		List<string> serverResults = new List<string>();
		
		// No form fields are posted for this request.
		yield return StartCoroutine(CreateServerRequestRoutine("GetLatestVersion", post, serverResults));
		
		latestVersion = int.Parse(serverResults[0]);
	}

	public IEnumerator GetServerTime()
	{
		Dictionary<string, string> post = new Dictionary<string, string>();
		
		List<string> serverResults = new List<string>();
		
		yield return StartCoroutine(CreateServerRequestRoutine("GetServerTime", post, serverResults));

        // The raw string is logged before parsing, so it still appears in the console if the Parse
        // on the next line throws.
        print(serverResults[0]);
		// DateTime.Parse with no format provider reads the string using the current culture's date
		// format.
		getServerTimeResult = System.DateTime.Parse(serverResults[0]);
    }

	public IEnumerator DoAcceptChallenge(int accountLobbyID)
	{
		Dictionary<string, string> post = new Dictionary<string, string>();
		post.Add("accountLobbyID", accountLobbyID.ToString());
		
		List<string> serverResults = new List<string>();
		
		yield return StartCoroutine(CreateServerRequestRoutine("DoAcceptChallenge", post, serverResults));
		
		// The account lobby ID goes to the server, and the first returned string is parsed as an
		// int.
		doAcceptChallengeResult = int.Parse(serverResults[0]);
	}
}
