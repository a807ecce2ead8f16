/// <summary>
/// Records an invite from one account ID to another, with a quick-game search flag and an id that
/// defaults to 0.
/// </summary>
public class LobbyInvite
{
    public int id;
    public int accountSendID;
    public int accountReceiveID;
    public bool isSearchingForQuickGame;
    public LobbyInvite(int sendID, int receiveID, bool searchingForQuickGame, int inviteID = 0)
    {
                id = inviteID;
        accountSendID = sendID;
        accountReceiveID = receiveID;
        isSearchingForQuickGame = searchingForQuickGame; //RETIRED
    }
}
