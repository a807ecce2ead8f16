using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines {
    /// <summary>
    /// gets the lobbies for accountReceiveID and puts that into getAccountLobbyForAccountReceiveResult
    /// </summary>
    /// <param name="accountReceiveID"></param>
    /// <returns></returns>
    public IEnumerator GetAccountLobbyForAccountReceive(int accountReceiveID) {
        // create dictionary
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        // The result lands in getAccountLobbyForAccountReceiveResult only after the coroutine
        // finishes, so callers must yield on it before reading.
        parameters.Add("accountReceiveID", accountReceiveID.ToString());
        // create array
        List<string> data = new List<string>();
        // get coroutine
        yield return StartCoroutine(CreateServerRequestRoutine("GetAccountLobbyForAccountReceive", parameters, data));
        // append account lobbies for account receive to getAccountLobbyForAccountReceiveResult
        getAccountLobbyForAccountReceiveResult = new List<LobbyInvite>();
        // The reply is a flat list, three strings per invite, so the count is divided by 3. For
        // example, 7 strings make 2 invites and the 7th string is ignored. An empty reply gives an
        // empty list, not null.
        for (var i = 0; i < data.Count / 3; i++) {
            // Per invite, slot 0 is the id, slot 1 is the sender's account id and slot 2 is the
            // quick-game flag, where only "1" counts as true. int.Parse throws if the server sends
            // a non-numeric id.
            getAccountLobbyForAccountReceiveResult.Add(new LobbyInvite(int.Parse(data[i * 3]), accountReceiveID, data[i * 3 + 2] == "1", int.Parse(data[i * 3 + 1])));
        }
    }

    /// <summary>
    /// sends current lobby to sql
    /// </summary>
    /// <param name="newAccountLobby"></param>
    /// <returns></returns>
    public IEnumerator SendAccountLobby(LobbyInvite newAccountLobby) {
        // create dictionary
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        // The server returns a new id, so the id sent here is the object's current value, which is
        // replaced after the call.
        parameters.Add("id", (newAccountLobby.id).ToString());
        parameters.Add("accountSendID", newAccountLobby.accountSendID.ToString());
        parameters.Add("accountReceiveID", newAccountLobby.accountReceiveID.ToString());
        // The flag is sent as "1" or "0", the same encoding the reader expects in slot 2.
        parameters.Add("isSearchingForQuickGame", newAccountLobby.isSearchingForQuickGame ? "1" : "0");
        var data = new List<string>();
        // get coroutine
        yield return StartCoroutine(CreateServerRequestRoutine("AddAccountLobby", parameters, data));

        // add id to currentLobby
        newAccountLobby.id = int.Parse(data[0]);
    }

    /// <summary>
    /// removes all account lobbies of account send
    /// </summary>
    /// <param name="accountSendID"></param>
    /// <returns></returns>
    public IEnumerator RemoveAccountLobbyForAccountSend(int accountSendID) {
        // create dictionary
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        // This deletes every invite this account has sent, not just one.
        parameters.Add("accountSendID", accountSendID.ToString());
        // create array
        List<string> data = new List<string>();
        // get coroutine
        yield return StartCoroutine(CreateServerRequestRoutine("RemoveAccountLobbyForAccountSend", parameters, data));
    }

    /// <summary>
    /// removes the account lobby with accountLobbyID
    /// </summary>
    /// <param name="accountLobbyID"></param>
    /// <returns></returns>
    public IEnumerator RemoveAccountLobby(int accountLobbyID) {
        // create dictionary
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("id", accountLobbyID.ToString());
        // create array
        List<string> data = new List<string>();
        // get coroutine
        yield return StartCoroutine(CreateServerRequestRoutine("RemoveAccountLobby", parameters, data));
    }
}
