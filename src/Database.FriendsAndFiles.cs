/*
 * Coroutines that each pack arguments into a dictionary, run CreateServerRequestRoutine with a
 * named action, wait for it to fill a list of reply lines, and then parse those lines into result
 * fields or objects. Friend requests can be fetched, added and removed. A file can be sent to the
 * server, and a file returned by the server is written back to disk. Callers must start these with
 * StartCoroutine and read the result fields only after the coroutine finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;

public partial class Database : Coroutines
{
    public IEnumerator DoTestInsert()
    {
        Dictionary<string, string> postArgs = new Dictionary<string, string>();
        postArgs.Add("testString", "vbnm");

        List<string> dataReceived = new List<string>();

        yield return StartCoroutine(CreateServerRequestRoutine("TestInsert", postArgs, dataReceived));

        // Only the first reply line is kept.
        testInsertResult = dataReceived[0];
        print(testInsertResult + "poipoip");
    }

    public IEnumerator DoGetAccountFriendForAccountSend(int accountSendID)
    {
        Dictionary<string, string> postArgs = new Dictionary<string, string>();
        postArgs.Add("accountSendID", accountSendID.ToString());

        List<string> dataReceived = new List<string>();

        yield return StartCoroutine(CreateServerRequestRoutine("GetAccountFriendForAccountSend", postArgs, dataReceived));


        // A new list is created on each call, so results from an earlier call are dropped.
        getAccountFriendForAccountSendResult = new List<FriendRequest>();
        // Each request takes four consecutive reply lines, and integer division drops an
        // incomplete trailing group. For example, 9 lines yield 2 requests, and the second one
        // reads indices 4 to 7.
        for (int i = 0; i < dataReceived.Count/4; i++)
        {
            getAccountFriendForAccountSendResult.Add(new FriendRequest(accountSendID, int.Parse(dataReceived[i * 4 + 1]), dataReceived[i * 4 + 2], DateTime.Parse(dataReceived[i * 4 + 3]), int.Parse(dataReceived[i * 4 + 0])));
        }
    }

    public IEnumerator DoAddAccountFriend(FriendRequest af)
    {
        Dictionary<string, string> postArgs = new Dictionary<string, string>();
        postArgs.Add("id", af.id.ToString());
        postArgs.Add("accountSendID", af.accountSendID.ToString());
        postArgs.Add("accountReceiveID", af.accountReceiveID.ToString());

        List<string> dataReceived = new List<string>();

        yield return StartCoroutine(CreateServerRequestRoutine("AddAccountFriend", postArgs, dataReceived));

        // The first reply line overwrites the id that was sent.
        af.id = int.Parse(dataReceived[0]);
    }

    public IEnumerator DoRemoveAccountFriend(int accountFriendID)
    {
        Dictionary<string, string> postArgs = new Dictionary<string, string>();
        postArgs.Add("id", accountFriendID.ToString());

        List<string> dataReceived = new List<string>();

        yield return StartCoroutine(CreateServerRequestRoutine("RemoveAccountFriend", postArgs, dataReceived));
    }

    public IEnumerator DoGetFile()
    {
        Dictionary<string, string> postArgs = new Dictionary<string, string>();
        postArgs.Add("mySecretData", "This is my secret number 1");
        postArgs.Add("mySecretData2", "This is my secret number 2");

        string filePath = Application.dataPath + "\\Account+ Pro Secure\\On Client\\Resources\\SimpleFile.txt";
        // The encoded file text is wrapped between two separator markers so it can be told apart
        // from ordinary reply lines.
        string myFileContent = "<FILE_SEPARATOR_FLAG>" + CryptoHelper.myConvertImageToString(CryptoHelper.myReadTextFromFile(filePath)) + "<FILE_SEPARATOR_FLAG>";
        postArgs.Add("MySaveGameFile", myFileContent);

        List<string> dataReceived = new List<string>();

        yield return StartCoroutine(CreateServerRequestRoutine("ActionToDo", postArgs, dataReceived));


        // An empty reply, or a first line of "ERROR", ends the coroutine after only a log message.
        if (dataReceived.Count == 0 || dataReceived[0].Equals("ERROR"))
        {
            Debug.Log("Error.");
            yield break;
        }
        else
        {
            string dataReceivedString = string.Empty;
            foreach (string line in dataReceived)
            {
                if (line.Contains("<FILE_SEPARATOR_FLAG>"))
                {
                    // Index 1 is the text between the first and second markers. For example,
                    // "<M>abc<M>" splits into "", "abc" and "", which gives "abc".
                    string fileContentBase64 = line.Split(new String[] { "<FILE_SEPARATOR_FLAG>" }, StringSplitOptions.None)[1];
                    string newFilePath = Application.dataPath + "\\Account+ Pro Secure\\On Client\\Resources\\SimpleFileReceived.txt";
                    CryptoHelper.myWriteTextInFile(newFilePath, CryptoHelper.myConvertImageToBytes(fileContentBase64));
                }
                else
                {
                    // Non-file lines are joined with newlines and get no leading newline. Empty
                    // lines met before any text stay invisible.
                    if(string.IsNullOrEmpty(dataReceivedString))
                    {
                        dataReceivedString = line;
                    }
                    else
                    {
                        dataReceivedString += "\n" + line;
                    }
                }
            }
            // The joined text is shown with the session username.
            alertField.text = "Hi " + SessionCredentials.username + "!" + "\n\n" + "The server sent you this:\n" + dataReceivedString + "\n\nAnd the file has been saved as SimpleFileReceived.txt :)";
        }
    }
}
