// Stand-in for the game's account and game server: the tables it keeps in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	class Row
	{
		public int Id;
	}

	/// <summary>
	/// Rows by id, in id order; ids count up from 1 and are never reused.
	/// </summary>
	class Table<T> where T : Row, new()
	{
		readonly SortedDictionary<int, T> rows = new SortedDictionary<int, T>();
		int lastId;

		public IEnumerable<T> All
		{
			get { return rows.Values; }
		}

		public T Get(int id)
		{
			T row;
			rows.TryGetValue(id, out row);
			return row;
		}

		public T Add()
		{
			T row = new T { Id = ++lastId };
			rows.Add(row.Id, row);
			return row;
		}

		/// <summary>
		/// The row with that id, or a new row when there is none (the client posts 0 or -1 for a new one).
		/// </summary>
		public T GetOrAdd(int id)
		{
			return Get(id) ?? Add();
		}

		public bool Remove(int id)
		{
			return rows.Remove(id);
		}

		public int RemoveAll(Func<T, bool> match)
		{
			List<T> found = rows.Values.Where(match).ToList();
			foreach (T row in found)
			{
				rows.Remove(row.Id);
			}
			return found.Count;
		}
	}

	class AccountRow : Row
	{
		public string Username, Password, Mail, IPPassword;
		public DateTime AddTime;
	}

	class SettingsRow : Row
	{
		public int AccountID;
		public bool Music, SoundFX, Tooltips, HexGrid, FirstLogin;
		public string CreatureAbilities;
	}

	/// <summary>
	/// A challenge (ReceiveID is the challenged account) or a matchmaking search (ReceiveID 0).
	/// </summary>
	class LobbyRow : Row
	{
		public int SendID, ReceiveID;
		public bool Quick;
	}

	class AlertRow : Row
	{
		public int AccountID, Type, LobbyID;
		public string Text;
	}

	/// <summary>
	/// Player1ID and Player2ID are player rows; WinnerID and UpNextID are accounts.
	/// </summary>
	class GameRow : Row
	{
		public int Player1ID, Player2ID, WinnerID, MapSeed, VersionID, UpNextID;
		public bool Quick;
		public DateTime TurnExpire, Forfeit;
	}

	class PlayerRow : Row
	{
		public int AccountID, LastViewedTurnID;
		public float TimerBank;
		public string CreatureAbilities;
	}

	class TurnRow : Row
	{
		public int GameID, AttributeID, ElementalID, MovementID;
		public bool Finished;
		public string PhaseOrder;
	}

	class AbilityRow : Row
	{
		public int Name, Species, Element;
		public string Tiles;
	}

	class MovementRow : Row
	{
		public int Distance;
		public string Path;
	}

	class FriendRow : Row
	{
		public int SendID, ReceiveID;
	}
}
