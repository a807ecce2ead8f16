// Stand-in for the game's account and game server: the actions, on rows kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameServer
{
	/// <summary>
	/// The decrypted values of one request. Numbers come as the client's ToString() in the current
	/// culture; flags as "1"/"0".
	/// </summary>
	class Post
	{
		public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

		public string Text(string name)
		{
			string value;
			return Values.TryGetValue(name, out value) ? value : "";
		}

		public int Int(string name)
		{
			return int.Parse(Text(name));
		}

		public bool Flag(string name)
		{
			return Text(name) == "1";
		}

		public float Float(string name)
		{
			return float.Parse(Text(name));
		}

		public DateTime Date(string name)
		{
			return DateTime.Parse(Text(name), CultureInfo.CurrentCulture);
		}
	}

	static class Actions
	{
		const int MaxGames = 10;
		const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		static readonly Table<AccountRow> accounts = new Table<AccountRow>();
		static readonly Table<SettingsRow> settings = new Table<SettingsRow>();
		static readonly Table<LobbyRow> lobbies = new Table<LobbyRow>();
		static readonly Table<AlertRow> alerts = new Table<AlertRow>();
		static readonly Table<GameRow> games = new Table<GameRow>();
		static readonly Table<PlayerRow> players = new Table<PlayerRow>();
		static readonly Table<TurnRow> turns = new Table<TurnRow>();
		static readonly Table<AbilityRow> abilities = new Table<AbilityRow>();
		static readonly Table<MovementRow> movements = new Table<MovementRow>();
		static readonly Table<FriendRow> friends = new Table<FriendRow>();

		static readonly int latestVersion = Environment.GetEnvironmentVariable("LATEST_VERSION") is string text && text.Length > 0 ? int.Parse(text) : GameData.versions.Count;
		// The map of every new game comes from this seed when it is set, else from a random one.
		static readonly string mapSeed = Environment.GetEnvironmentVariable("MAP_SEED");

		static readonly Dictionary<string, Func<Post, List<string>>> actions = new Dictionary<string, Func<Post, List<string>>>
		{
			{ "GetLatestVersion", p => Reply(latestVersion) },
			{ "GetServerTime", p => Reply(DateTime.Now) },
			{ "GetAccountByUsername", p => AccountReply(FindAccount(p.Text("username"))) },
			{ "GetAccountByID", p => AccountReply(accounts.Get(p.Int("id"))) },
			{ "GetAccountForUsername", p => Groups(accounts.All.Where(a => a.Username.Contains(p.Text("username"), StringComparison.OrdinalIgnoreCase)), AccountReply) },
			{ "GetAccountSettings", p => SettingsReply(settings.Get(p.Int("id"))) },
			{ "GetAccountSettingsByAccountID", p => SettingsReply(SettingsOf(p.Int("accountID"))) },
			{ "AddAccountSettings", AddAccountSettings },
			{ "GetPlayer", p => PlayerReply(players.Get(p.Int("id"))) },
			{ "AddPlayer", AddPlayer },
			{ "GetGame", p => GameReply(games.Get(p.Int("id"))) },
			{ "AddGame", AddGame },
			{ "GetGameTime", p => GameTimeReply(games.Get(p.Int("id"))) },
			{ "AddGameTime", AddGameTime },
			{ "GetGamesForAccount", GetGamesForAccount },
			{ "HasExceededMaxGames", p => Reply((OpenGames(p.Int("account1ID")) >= MaxGames ? 1 : 0) | (OpenGames(p.Int("account2ID")) >= MaxGames ? 2 : 0)) },
			{ "GetTurn", p => TurnReply(turns.Get(p.Int("id"))) },
			{ "GetTurnsForGame", p => Groups(turns.All.Where(t => t.GameID == p.Int("gameID") && t.Id > p.Int("afterTurnID")), t => Reply(t.Id)) },
			{ "AddTurn", AddTurn },
			{ "GetAbility", p => AbilityReply(abilities.Get(p.Int("id"))) },
			{ "AddAbility", AddAbility },
			{ "GetMovement", p => MovementReply(movements.Get(p.Int("id"))) },
			{ "AddMovement", AddMovement },
			{ "GetAccountLobby", p => LobbyReply(lobbies.Get(p.Int("id"))) },
			{ "GetAccountLobbyForAccountSend", p => Groups(lobbies.All.Where(l => l.SendID == p.Int("accountSendID")), l => Reply(l.ReceiveID, l.Id, l.Quick)) },
			{ "GetAccountLobbyForAccountReceive", p => Groups(lobbies.All.Where(l => l.ReceiveID == p.Int("accountReceiveID")), l => Reply(l.SendID, l.Id, l.Quick)) },
			{ "AddAccountLobby", AddAccountLobby },
			{ "RemoveAccountLobby", p => Remove(lobbies, p) },
			{ "RemoveAccountLobbyForAccountSend", p => { lobbies.RemoveAll(l => l.SendID == p.Int("accountSendID")); return Reply(); } },
			{ "RemoveAccountLobbySearches", p => Reply((lobbies.RemoveAll(l => l.ReceiveID == 0 && (l.SendID == p.Int("account1ID") || l.SendID == p.Int("account2ID"))) > 0).ToString()) },
			{ "DoFindMatch", DoFindMatch },
			{ "DoAcceptChallenge", DoAcceptChallenge },
			{ "GetAlertForAccount", GetAlertForAccount },
			{ "AddAlert", AddAlert },
			{ "RemoveAlert", p => Remove(alerts, p) },
			{ "GetAccountFriendForAccountSend", GetAccountFriendForAccountSend },
			{ "AddAccountFriend", AddAccountFriend },
			{ "RemoveAccountFriend", p => Remove(friends, p) },
			{ "TestInsert", p => Reply(p.Text("testString")) },
			{ "ActionToDo", p => p.Values.Select(v => v.Value.Contains("<FILE_SEPARATOR_FLAG>") ? v.Value : v.Key + ": " + v.Value).ToList() },
		};

		public static List<string> Run(string action, Post p)
		{
			Func<Post, List<string>> run;
			return actions.TryGetValue(action, out run) ? run(p) : Reply("ERROR");
		}

		/// <summary>
		/// One text per field: numbers as ToString(), flags as "1"/"0", dates in the one format both
		/// sides parse.
		/// </summary>
		static List<string> Reply(params object[] fields)
		{
			return fields.Select(f => f is bool b ? (b ? "1" : "0") : f is DateTime d ? d.ToString(DateFormat, CultureInfo.InvariantCulture) : f.ToString()).ToList();
		}

		static List<string> Groups<T>(IEnumerable<T> rows, Func<T, List<string>> reply)
		{
			return rows.SelectMany(reply).ToList();
		}

		static List<string> Remove<T>(Table<T> table, Post p) where T : Row, new()
		{
			table.Remove(p.Int("id"));
			return Reply();
		}

		// Account actions: plain text answers that the login screens show as they are.

		public static string Register(Post p)
		{
			string username = p.Text("Username").Trim();
			if (username.Length == 0 || p.Text("Password").Length == 0)
			{
				return "Please give a username and a password.";
			}
			if (FindAccount(username) != null)
			{
				return "This username is already taken.";
			}
			AccountRow account = accounts.Add();
			account.Username = username;
			account.Password = p.Text("Password");
			account.Mail = p.Text("Mail");
			account.IPPassword = p.Text("IPPassword");
			account.AddTime = DateTime.Now;
			SettingsRow row = settings.Add();
			row.AccountID = account.Id;
			row.Music = true;
			row.SoundFX = true;
			row.Tooltips = true;
			row.HexGrid = false;
			row.CreatureAbilities = GameData.defaultCreatureAbilities;
			row.FirstLogin = true;
			return "Your account has been created, you can now log in.";
		}

		/// <summary>
		/// The account with that username and password, or null.
		/// </summary>
		public static AccountRow Login(Post p)
		{
			AccountRow account = FindAccount(p.Text("Username"));
			return account != null && account.Password == p.Text("Password") ? account : null;
		}

		public static string Resend(Post p)
		{
			return FindAccount(p.Text("Username")) != null ? "Your account is already activated." : "No account with this username.";
		}

		public static string IPValidation(Post p)
		{
			AccountRow account = Login(p);
			if (account == null || account.IPPassword != p.Text("IPPassword"))
			{
				return "Wrong username, password or IP password.";
			}
			return "Your IP has been successfully activated.";
		}

		static AccountRow FindAccount(string username)
		{
			return accounts.All.FirstOrDefault(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase));
		}

		static string Username(int accountID)
		{
			AccountRow account = accounts.Get(accountID);
			return account == null ? "?" : account.Username;
		}

		static SettingsRow SettingsOf(int accountID)
		{
			return settings.All.FirstOrDefault(s => s.AccountID == accountID);
		}

		static int AccountOfPlayer(int playerID)
		{
			PlayerRow player = players.Get(playerID);
			return player == null ? 0 : player.AccountID;
		}

		static IEnumerable<GameRow> GamesOf(int accountID)
		{
			return games.All.Where(g => AccountOfPlayer(g.Player1ID) == accountID || AccountOfPlayer(g.Player2ID) == accountID);
		}

		static IEnumerable<GameRow> OpenGamesOf(int accountID)
		{
			return GamesOf(accountID).Where(g => g.WinnerID == 0);
		}

		static int OpenGames(int accountID)
		{
			return OpenGamesOf(accountID).Count();
		}

		static List<string> AccountReply(AccountRow a)
		{
			return a == null ? Reply() : Reply(a.Id, a.Username, a.AddTime);
		}

		static List<string> SettingsReply(SettingsRow s)
		{
			return s == null ? Reply() : Reply(s.Id, s.AccountID, s.Music, s.SoundFX, s.Tooltips, s.HexGrid, s.CreatureAbilities, s.FirstLogin);
		}

		static List<string> PlayerReply(PlayerRow p)
		{
			return p == null ? Reply() : Reply(p.AccountID, p.TimerBank, p.LastViewedTurnID, p.CreatureAbilities);
		}

		static List<string> GameReply(GameRow g)
		{
			return g == null ? Reply() : Reply(g.Player1ID, g.Player2ID, g.WinnerID, g.MapSeed, g.VersionID, g.Quick);
		}

		static List<string> GameTimeReply(GameRow g)
		{
			return g == null ? Reply() : Reply(g.UpNextID, g.TurnExpire, g.Forfeit);
		}

		static List<string> TurnReply(TurnRow t)
		{
			return t == null ? Reply() : Reply(t.GameID, t.Finished, "", t.PhaseOrder, t.AttributeID, t.ElementalID, t.MovementID);
		}

		static List<string> AbilityReply(AbilityRow a)
		{
			return a == null ? Reply() : Reply(a.Name, a.Species, a.Tiles, a.Element);
		}

		static List<string> MovementReply(MovementRow m)
		{
			return m == null ? Reply() : Reply(m.Path, m.Distance);
		}

		static List<string> LobbyReply(LobbyRow l)
		{
			return l == null ? Reply() : Reply(l.SendID, l.ReceiveID, l.Id, l.Quick);
		}

		static List<string> AddAccountSettings(Post p)
		{
			SettingsRow s = settings.GetOrAdd(p.Int("id"));
			s.AccountID = p.Int("accountID");
			s.Music = p.Flag("isMusicOn");
			s.SoundFX = p.Flag("isSoundFXOn");
			s.Tooltips = p.Flag("isTooltipsOn");
			s.HexGrid = p.Flag("isHexGridOn");
			s.CreatureAbilities = p.Text("creatureAbilities");
			s.FirstLogin = p.Flag("firstLogin");
			return Reply(s.Id);
		}

		static List<string> AddPlayer(Post p)
		{
			PlayerRow player = players.GetOrAdd(p.Int("id"));
			player.AccountID = p.Int("accountID");
			player.TimerBank = p.Float("timerBank");
			player.LastViewedTurnID = p.Int("lastViewedTurnID");
			player.CreatureAbilities = p.Text("creatureAbilities");
			return Reply(player.Id);
		}

		static List<string> AddGame(Post p)
		{
			GameRow game = games.GetOrAdd(p.Int("id"));
			game.Player1ID = p.Int("player1ID");
			game.Player2ID = p.Int("player2ID");
			game.WinnerID = p.Int("playerWinnerID");
			game.MapSeed = p.Int("mapSeed");
			game.VersionID = p.Int("versionID");
			game.UpNextID = p.Int("accountUpNextID");
			return Reply(game.Id);
		}

		static List<string> AddGameTime(Post p)
		{
			GameRow game = games.Get(p.Int("gameID"));
			if (game == null)
			{
				return Reply();
			}
			game.UpNextID = p.Int("accountUpNextID");
			game.TurnExpire = p.Date("timeNextTurnExpire");
			game.Forfeit = p.Date("timeGameForfeit");
			return Reply(game.Id);
		}

		static List<string> GetGamesForAccount(Post p)
		{
			int accountID = p.Int("accountID");
			// Ended games stay listed, so the player who lost by time can see it.
			return Groups(GamesOf(accountID), g =>
			{
				int opponent = AccountOfPlayer(g.Player1ID) == accountID ? AccountOfPlayer(g.Player2ID) : AccountOfPlayer(g.Player1ID);
				// A game with a winner is listed as over: its loser is up next, past the forfeit time.
				if (g.WinnerID != 0)
				{
					return Reply(Username(opponent), g.Id, g.TurnExpire, DateTime.MinValue, g.WinnerID == accountID ? opponent : accountID);
				}
				return Reply(Username(opponent), g.Id, g.TurnExpire, g.Forfeit, g.UpNextID);
			});
		}

		static List<string> AddTurn(Post p)
		{
			TurnRow turn = turns.GetOrAdd(p.Int("id"));
			turn.GameID = p.Int("gameID");
			turn.Finished = p.Flag("turnFinished");
			turn.PhaseOrder = p.Text("phaseOrder");
			turn.AttributeID = p.Int("abilityAttributeID");
			turn.ElementalID = p.Int("abilityElementalID");
			turn.MovementID = p.Int("movementID");
			return Reply(turn.Id);
		}

		static List<string> AddAbility(Post p)
		{
			AbilityRow ability = abilities.GetOrAdd(p.Int("id"));
			ability.Name = p.Int("abilityName");
			ability.Species = p.Int("creatureToSummon");
			ability.Tiles = p.Text("targetedTiles");
			ability.Element = p.Int("energyType");
			return Reply(ability.Id);
		}

		static List<string> AddMovement(Post p)
		{
			MovementRow movement = movements.GetOrAdd(p.Int("id"));
			movement.Path = p.Text("movePath");
			movement.Distance = p.Int("moveDistance");
			return Reply(movement.Id);
		}

		static List<string> AddAccountLobby(Post p)
		{
			LobbyRow lobby = lobbies.GetOrAdd(p.Int("id"));
			lobby.SendID = p.Int("accountSendID");
			lobby.ReceiveID = p.Int("accountReceiveID");
			lobby.Quick = p.Flag("isSearchingForQuickGame");
			return Reply(lobby.Id);
		}

		/// <summary>
		/// Pairs the account's open search with the oldest open search of another account for the
		/// same kind of game. Answers the new game's id, or 0 when there is no match yet.
		/// </summary>
		static List<string> DoFindMatch(Post p)
		{
			int accountID = p.Int("accountSendID");
			bool quick = p.Flag("isSearchingForQuickGame");
			LobbyRow mine = lobbies.All.FirstOrDefault(l => l.SendID == accountID && l.ReceiveID == 0 && l.Quick == quick);
			LobbyRow other = lobbies.All.FirstOrDefault(l => l.SendID != accountID && l.ReceiveID == 0 && l.Quick == quick);
			if (mine == null || other == null)
			{
				return Reply(0);
			}
			LobbyRow first = mine.Id < other.Id ? mine : other;
			LobbyRow second = first == mine ? other : mine;
			GameRow game = CreateGame(first.SendID, second.SendID, quick);
			AddAlertRow(first.SendID, "Match found against " + Username(second.SendID) + "!", NotificationType.MatchFound, 0);
			AddAlertRow(second.SendID, "Match found against " + Username(first.SendID) + "!", NotificationType.MatchFound, 0);
			lobbies.Remove(mine.Id);
			lobbies.Remove(other.Id);
			return Reply(game.Id);
		}

		/// <summary>
		/// Starts the game of a challenge; the challenger is player 1. Answers the game's id, or 0
		/// when the challenge is gone.
		/// </summary>
		static List<string> DoAcceptChallenge(Post p)
		{
			LobbyRow lobby = lobbies.Get(p.Int("accountLobbyID"));
			if (lobby == null || lobby.ReceiveID == 0)
			{
				return Reply(0);
			}
			GameRow game = CreateGame(lobby.SendID, lobby.ReceiveID, lobby.Quick);
			AddAlertRow(lobby.SendID, Username(lobby.ReceiveID) + " accepted your challenge!", NotificationType.ChallengeAccepted, 0);
			lobbies.Remove(lobby.Id);
			return Reply(game.Id);
		}

		/// <summary>
		/// Both players' creatures get the same first tick, and Creature.FindInsertIndex puts the
		/// later one (player 2's) ahead of the tie, so player 2's account acts first. The timers are
		/// those of GameBoard.SetNextTurnTimers.
		/// </summary>
		static GameRow CreateGame(int account1ID, int account2ID, bool quick)
		{
			GameRow game = games.Add();
			game.Player1ID = CreatePlayer(account1ID).Id;
			game.Player2ID = CreatePlayer(account2ID).Id;
			game.WinnerID = 0;
			game.MapSeed = string.IsNullOrEmpty(mapSeed) ? Random.Shared.Next(1, 1000000) : int.Parse(mapSeed);
			game.VersionID = GameData.versions.Count;
			game.Quick = quick;
			game.UpNextID = account2ID;
			DateTime now = DateTime.Now;
			game.TurnExpire = now.AddSeconds(quick ? 30 : 86399.99);
			game.Forfeit = now.AddSeconds(quick ? 180 : 259199.99);
			return game;
		}

		/// <summary>
		/// A new player starts with the 30 s time bank that MainMenuManager.StartTutorial gives too.
		/// </summary>
		static PlayerRow CreatePlayer(int accountID)
		{
			SettingsRow loadout = SettingsOf(accountID);
			PlayerRow player = players.Add();
			player.AccountID = accountID;
			player.TimerBank = 30f;
			player.LastViewedTurnID = 0;
			player.CreatureAbilities = loadout == null ? GameData.defaultCreatureAbilities : loadout.CreatureAbilities;
			return player;
		}

		static void AddAlertRow(int accountID, string text, NotificationType type, int lobbyID)
		{
			AlertRow alert = alerts.Add();
			alert.AccountID = accountID;
			alert.Text = text;
			alert.Type = (int)type;
			alert.LobbyID = lobbyID;
		}

		/// <summary>
		/// An invite whose challenge is gone (accepted, rejected or withdrawn) becomes a
		/// ChallengeExpired alert.
		/// </summary>
		static List<string> GetAlertForAccount(Post p)
		{
			return Groups(alerts.All.Where(a => a.AccountID == p.Int("accountID")), a =>
			{
				if (a.Type == (int)NotificationType.Invite && lobbies.Get(a.LobbyID) == null)
				{
					a.Type = (int)NotificationType.ChallengeExpired;
					a.Text = "This challenge is no longer open.";
					a.LobbyID = 0;
				}
				return Reply(a.Id, a.Text, a.Type, a.LobbyID);
			});
		}

		static List<string> AddAlert(Post p)
		{
			AlertRow alert = alerts.GetOrAdd(p.Int("id"));
			alert.AccountID = p.Int("accountID");
			alert.Text = p.Text("text");
			alert.Type = p.Int("alertType");
			alert.LobbyID = p.Int("accountLobbyID");
			return Reply(alert.Id);
		}

		static List<string> GetAccountFriendForAccountSend(Post p)
		{
			return Groups(friends.All.Where(f => f.SendID == p.Int("accountSendID") && accounts.Get(f.ReceiveID) != null), f =>
			{
				AccountRow friend = accounts.Get(f.ReceiveID);
				return Reply(f.Id, friend.Id, friend.Username, friend.AddTime);
			});
		}

		/// <summary>
		/// A new friend row for a pair that is already friends answers the existing row.
		/// </summary>
		static List<string> AddAccountFriend(Post p)
		{
			int sendID = p.Int("accountSendID");
			int receiveID = p.Int("accountReceiveID");
			FriendRow row = friends.Get(p.Int("id")) ?? friends.All.FirstOrDefault(f => f.SendID == sendID && f.ReceiveID == receiveID) ?? friends.Add();
			row.SendID = sendID;
			row.ReceiveID = receiveID;
			return Reply(row.Id);
		}
	}
}
