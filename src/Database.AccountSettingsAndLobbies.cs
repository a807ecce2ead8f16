/*
 * Fetches and saves account settings and lobby invites through coroutines. Each one posts named
 * fields to CreateServerRequestRoutine under an action name, waits for it, and then reads the list
 * of strings it passed along. The parsed data goes into shared result fields, which callers read
 * once the coroutine has finished. Booleans are sent and read as "1" or "0".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Database : Coroutines {

    public IEnumerator GetAccountSettingsByAccountID(int accountID)
    {
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("accountID", accountID.ToString());
        List<string> result = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("GetAccountSettingsByAccountID", post, result));
        // Three or more strings count as a found record; anything shorter leaves the result null.
        if (result.Count > 2)
        {
            // result[0] is passed as the last constructor argument and result[1] as the first.
            getAccountSettingsResult = new AccountSettings(int.Parse(result[1]), result[2] == "1", result[3] == "1", result[4] == "1", result[5] == "1", Player.ParseCreatureAbilities(result[6]), result[7] == "1", int.Parse(result[0]));
        }
        else
        {
            getAccountSettingsResult = null;
        }
    }

    public IEnumerator AddAccountSettings(AccountSettings newAccountSettings)
    {
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("id", newAccountSettings.id.ToString());
        post.Add("accountID", newAccountSettings.accountID.ToString());
        post.Add("isMusicOn", newAccountSettings.isMusicOn ? "1" : "0");
        post.Add("isSoundFXOn", newAccountSettings.isSoundFXOn ? "1" : "0");
        post.Add("isTooltipsOn", newAccountSettings.isTooltipsOn ? "1" : "0");
        post.Add("isHexGridOn", newAccountSettings.isHexGridOn ? "1" : "0");
        post.Add("creatureAbilities", Player.EncodeCreatureAbilities(newAccountSettings.creatureAbilities));
        post.Add("firstLogin", newAccountSettings.firstLogin ? "1" : "0");
        List<string> result = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("AddAccountSettings", post, result));
        // The first returned string overwrites the id on the caller's own object.
        newAccountSettings.id = int.Parse(result[0]);
    }

    public IEnumerator GetAccountLobby(int accountLobbyID)
    {
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("id", accountLobbyID.ToString());
        List<string> result = new List<string>();

        // An id of 0 sends no request and sets the result to null straight away.
        if (accountLobbyID != 0) 
        { 
            yield return StartCoroutine(CreateServerRequestRoutine("GetAccountLobby", post, result));
            if (result.Count > 2)
            {
                // Indexes are read in the order 0, 1, 3, 2, so the flag comes from the fourth
                // string.
                getAccountLobbyResult = new LobbyInvite(int.Parse(result[0]), int.Parse(result[1]), result[3] == "1", int.Parse(result[2]));
            }
            else
            {
                getAccountLobbyResult = null;
            }
        } 
        else 
        { 
            getAccountLobbyResult = null;
        }
    }
    
    public IEnumerator GetAccountLobbyForAccountSend(int accountSendID)
    {
        Dictionary<string, string> post = new Dictionary<string, string>();
        post.Add("accountSendID", accountSendID.ToString());
        List<string> result = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("GetAccountLobbyForAccountSend", post, result));
        // A new list is made on each call, so an empty response gives an empty list rather than
        // null.
        getAccountLobbyForAccountSendResult = new List<LobbyInvite>();
        // Records come in threes, and a leftover partial record is dropped; for example, seven
        // strings give two invites.
        for (int i = 0; i < (result.Count / 3); i++)
        {
            getAccountLobbyForAccountSendResult.Add(new LobbyInvite(accountSendID, int.Parse(result[i*3]), result[i*3 + 2] == "1", int.Parse(result[i*3 + 1])));
        }
    }
}
