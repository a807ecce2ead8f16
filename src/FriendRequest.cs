/*
 * Holds one friend request from a sending account ID to a receiving one, with a username and time.
 */
using System;

public class FriendRequest
{
    public int id;
    //Columns
    public int accountSendID;
    public int accountReceiveID;
    public string username;
    public DateTime addTime;

    public FriendRequest(int sendID, int receiveID, string name, DateTime time, int requestID = 0)
    {
                // requestID defaults to 0 when it is left out.
                id = requestID;
        //Columns
        accountSendID = sendID;
        accountReceiveID = receiveID;
        username = name;
        addTime = time;
    }
}
