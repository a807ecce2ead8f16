using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Example2Manager : Coroutines
{
    private string loginMenu = "Login";
    private void Awake()
    {
        // Missing credentials send the player back to the login scene, but the rest of Awake still
        // runs in this frame.
        if (SessionCredentials.username.Equals(string.Empty) || SessionCredentials.password.Equals(string.Empty))
        {
            Application.LoadLevel(loginMenu);
        }
        Debug.Log(string.IsNullOrEmpty(SessionCredentials.session_id) ? "No session." : "Session active.");
        alertField = GameObject.Find("AlertMessage").GetComponent<Text>();
    }

    public void getSomethingFromServerLaunched()
    {
        StartCoroutine(uploadSomethingToServer());
    }
    public void disconnectLaunched()
    {
        // Session data is cleared before the scene change, so the login screen starts with no
        // credentials.
        SessionCredentials.ResetSessionData();
        Application.LoadLevel(loginMenu);
    }
    IEnumerator uploadSomethingToServer()
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        values.Add("mySecretData", "This is my secret number 1");
        values.Add("mySecretData2", "This is my secret number 2");
        // The path is built with backslashes, matching the Windows-style folder layout under the
        // Assets folder.
        string path = Application.dataPath + "\\Account" + "+ Pro Secure\\On Client\\Resources\\SimpleFile.txt";
        string rawContent = CryptoHelper.getFileContent(path);

        // (2) To transfer a file, send a param that contains its encoded content,
        // preceded and followed by '<FILE_SEPARATOR_FLAG>'
        string myEncodedContent = CryptoHelper.createDecodedFile(rawContent);
        // The marker must both precede and follow the content, because the reply side takes the
        // piece between the first two markers.
        values.Add("MySaveGameFile", "<FILE_SEPARATOR_FLAG>" + myEncodedContent + "<FILE_SEPARATOR_FLAG>");
        List<string> returnValue = new List<string>();
        yield return StartCoroutine(CreateServerRequestRoutine("ActionToDo", values, returnValue));
        // An empty reply list is treated the same as an explicit "ERROR" first row.
        if (returnValue.Count == 0 || returnValue[0].Equals("ERROR"))
        {
            Debug.Log("Error.");
        }
        else
        {
            string displayText = string.Empty;
            foreach (string rowData in returnValue)
            {
                // (4) When you receive a file, you'll know 
                // (4.1) If there's '<FILE_SEPARATOR_FLAG>' in the message
                // (4.2) If so, then there is a file inside this message
                // (4.3) if (4.1) and (4.2) are true, it does 3 things :
                if (rowData.Contains("<FILE_SEPARATOR_FLAG>"))
                {
                    // (4.3.1) It gets the encoded content, which is between 2 '<FILE_SEPARATOR_FLAG>'
                    string rawFileData = rowData.Split(new[] { "<FILE_SEPARATOR_FLAG>" }, System.StringSplitOptions.None)[1];
                    // (4.3.2) It decides where to create the file. dataPath is a variable that points to the folder Assets
                    string SavePath = Application.dataPath + "\\Account" + "+ Pro Secure\\On Client\\Resources\\SimpleFileReceived.txt";
                    // (4.3.3) Now it just creates the file from the decoded content
                    string fileContent = CryptoHelper.getReadableFormFromEncodedContent(rawFileData);
                    CryptoHelper.createFile(SavePath, fileContent);
                }
                else
                {
                    // Rows without a file marker are joined with newlines, so there is no leading
                    // blank line before the first row.
                    if (string.IsNullOrEmpty(displayText))
                    {
                        displayText = rowData;
                    }
                    else
                    {
                        displayText += "\n" + rowData;
                    }
                }
            }
            // The closing line always claims the file was saved, even when no reply row carried a
            // file marker.
            alertField.text = "Hi " + SessionCredentials.username + "!\n\nThe server sent you this:\n" + displayText + "\n\nAnd the file has been saved as SimpleFileReceived.txt :)";
        }
    }
}
