/*
 * Holds the static result slots that Database routines fill, loads a game's turns in two steps,
 * packs tile lists to text and back, and wraps single Database routines as restartable IEnumerator
 * objects. getTurnsForGame first gets a list of turn ids through CreateServerRequestRoutine, then
 * runs GetTurn for each id in sequence and copies getTurnResult after every step, before the next
 * call overwrites it. Each Request subclass keeps its arguments and owning Database in public
 * fields and calls the routine only on its first MoveNext, so those fields must be set before the
 * wrapper is started.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines {
	// The database object is kept across scenes; every routine writes its outcome into one of
	// these fields because a coroutine cannot return a value.
	public static GameObject dbObj;
	public static Turn getTurnResult;
	public static AbilityCast getAbilityResult;
	public static CreatureMove getMovementResult;
	public static Player getPlayerResult;
	public static GameBoard getGameResult;
	public static List<Turn> getTurnsForGameResult;
	public static List<GameListEntry> getGamesForAccountResult;
	public static Account getAccountResult;
	public static AccountSettings getAccountSettingsResult;
	public static LobbyInvite getAccountLobbyResult;
	public static List<LobbyInvite> getAccountLobbyForAccountSendResult;
	public static List<LobbyInvite> getAccountLobbyForAccountReceiveResult;
	public static List<AccountSummary> getAccountForUsernameResult;
	public static List<FriendRequest> getAccountFriendForAccountSendResult;
	public static List<Notification> getAlertForAccountResult;
	public static System.DateTime getServerTimeResult;
	public static int latestVersion;
	public static int doAcceptChallengeResult;
	public static int doFindMatchResult;
	public static int hasExceededMaxGamesResult;
	public static bool removeAccountLobbyResult;
	public static string testInsertResult;
	// getTurnsForGame loads only the turns with a higher id than this one.
	public static int afterTurnID;

	// Loads every turn of the game after afterTurnID, each as GetTurn builds it.
	private IEnumerator getTurnsForGame(string gameID) {
		Dictionary<string, string> post = new Dictionary<string, string>();
		post.Add("gameID", gameID);
		// afterTurnID is read when this routine first runs, so it must be set before the coroutine
		// starts, not just before the wrapper is built.
		post.Add("afterTurnID", afterTurnID.ToString());
		List<string> turnIDs = new List<string>();
		// turnIDs is handed over empty and read only after the request routine has finished.
		yield return StartCoroutine(CreateServerRequestRoutine("GetTurnsForGame", post, turnIDs));
		List<Turn> turns = new List<Turn>();
		foreach (string turnID in turnIDs) {
			// int.Parse throws on an id that is not a whole number, which ends this routine before
			// getTurnsForGameResult is set.
			yield return StartCoroutine(GetTurn(int.Parse(turnID)));
			// Copied right after the yield because the next GetTurn writes the same static field;
			// turns load one after another.
			turns.Add(getTurnResult);
		}
		// Assigned once at the end, so readers see the previous list until every turn has loaded.
		getTurnsForGameResult = turns;
	}

	// A tile list travels as "row,col" pairs separated by ';'.
	public static string encodeTileCoordList(List<TileCoord> tiles) {
		List<string> pairs = new List<string>();
		foreach (TileCoord tile in tiles)
			pairs.Add(tile.row + "," + tile.col);
		// For tiles (1,2) and (3,4) this gives "1,2;3,4"; an empty list gives an empty string.
		return string.Join(";", pairs.ToArray());
	}

	/// <summary>
	/// Reverses encodeTileCoordList: "1,2;3,4" yields (1,2) and (3,4). Empty entries are dropped,
	/// so an empty string or a trailing ';' adds no tile; a pair without a comma or with a
	/// non-number throws.
	/// </summary>
	public static List<TileCoord> decodeTileCoordList(string text) {
		List<TileCoord> tiles = new List<TileCoord>();
		foreach (string pair in text.Split(new char[]{';'}, System.StringSplitOptions.RemoveEmptyEntries)) {
			string[] rowCol = pair.Split(',');
			tiles.Add(new TileCoord(int.Parse(rowCol[0]), int.Parse(rowCol[1])));
		}
		return tiles;
	}

	// The *Request wrappers hand out these enumerators; each runs one routine of its owner when
	// it is started as a coroutine.
	public abstract class Request : IEnumerator {
		/// <summary>
		/// Created by Run on the first MoveNext, so the subclass fields are read at that moment,
		/// not when the wrapper is constructed.
		/// </summary>
		IEnumerator routine;
		protected abstract IEnumerator Run();
		/// <summary>
		/// Null before the first MoveNext and after Reset.
		/// </summary>
		public object Current { get { return routine == null ? null : routine.Current; } }
		public bool MoveNext() {
			if (routine == null)
				routine = Run();
			return routine.MoveNext();
		}
		public void Reset() {
			// Dropping the routine makes the next MoveNext call Run again, restarting the wrapped
			// routine from its beginning.
			routine = null;
		}
	}

	public class AccountLobbyForSendRequest : Request {
		public int accountSendID;
		public Database Owner;
		/// <summary>
		/// Each subclass below only forwards its fields to one routine of its owner; the owner must
		/// be set before the first MoveNext.
		/// </summary>
		protected override IEnumerator Run() { return Owner.GetAccountLobbyForAccountSend(accountSendID); }
	}

	public class RemoveAccountLobbySearchesEnumerator : Request {
		public LobbyInvite invite;
		public Database Owner;
		protected override IEnumerator Run() { return Owner.RemoveAccountLobbySearch(invite); }
	}

	public class AbilityRequest : Request {
		public int abilityID;
		public Database owner;
		protected override IEnumerator Run() { return owner.getAbility(abilityID); }
	}

	public class ListIterator : Request {
		public string gameID;
		public Database owner;
		/// <summary>
		/// Runs getTurnsForGame, whose result lands in getTurnsForGameResult rather than in this
		/// enumerator.
		/// </summary>
		protected override IEnumerator Run() { return owner.getTurnsForGame(gameID); }
	}

	public class TestInsertCoroutine : Request {
		public Database owner;
		protected override IEnumerator Run() { return owner.DoTestInsert(); }
	}

	public class AddGameIterator : Request {
		public GameBoard newGame;
		public Database owner;
		protected override IEnumerator Run() { return owner.AddGame(newGame); }
	}

	public class AccountSettingsEnumerator : Request {
		public int id;
		public Database owner;
		protected override IEnumerator Run() { return owner.GetAccountSettingsByAccountID(id); }
	}

	public class AccountLobbyRequest : Request {
		public int accountLobbyID;
		public Database Owner;
		protected override IEnumerator Run() { return Owner.GetAccountLobby(accountLobbyID); }
	}

	public class GetPlayerIterator : Request {
		public int playerID;
		public Database database;
		protected override IEnumerator Run() { return database.GetPlayer(playerID); }
	}

	public class GetMovementEnumerator : Request {
		public int movementID;
		public Database owner;
		protected override IEnumerator Run() { return owner.getMovement(movementID); }
	}

	public class AddGameTimeRequest : Request {
		public GameBoard game;
		public Database owner;
		protected override IEnumerator Run() { return owner.AddGameTime(game); }
	}
}
