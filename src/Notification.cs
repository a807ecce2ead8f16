/// <summary>
/// Holds a message and its type for one account ID, optionally tied to a lobby invite; the
/// constructor leaves id at 0.
/// </summary>
public class Notification
{
    public int id;
    //Columns
    public int accountID;
    public string text;
    public NotificationType alertType;
    public LobbyInvite accountLobby;
    public Notification(int ownerID, string message, NotificationType type, LobbyInvite lobby = null)
    {

        //Columns
        accountID = ownerID;
        text = message;
        alertType = type;
        accountLobby = lobby;
    }
}
