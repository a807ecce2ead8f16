using System;

public class Account
{
        public static Account myAccount; //consistent static because Log In may require log in info to persist.
    public int accountID;
    public string username;
    public DateTime addTime;

    public AccountSettings accountSettings;
    /// <summary>
    /// Settings may be null when the account is created without them.
    /// </summary>
    public Account(int id, string name, System.DateTime time, AccountSettings settings = null)
    {
        accountID = id;
        username = name;
        addTime = time;
        accountSettings = settings;
    }
}
