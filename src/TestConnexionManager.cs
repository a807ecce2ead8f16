using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;

/// <summary>
/// Test connexion manager. Launch a test to tell you if the server script is correctly configured
/// </summary>
public class TestConnexionManager : Coroutines
{
	private void Awake () {
		//Searching in the scene the connexion gameObjects :
		alertField = GameObject.Find("AlertMessage").GetComponent<Text>();
	}
	
	/// <summary>
	/// Sends only the action, hash and game version, with no session or encryption, so it works
	/// before any handshake.
	/// </summary>
	public void TestConnexionLaunched()
	{
		StartCoroutine(TestConnexionRoutine());
	}
	
	/// <summary>
	/// Just a test. To determine if there is any problem with the configuration on the server script.
	/// </summary>
	protected IEnumerator TestConnexionRoutine() {
		
		WWWForm form = new WWWForm();
		form.AddField("Action", "TestConnexion");
		form.AddField("Hash", GameServerConfig.gameHashCode);
		form.AddField("GameVersion", GameServerConfig.gameVersion);

		WWW server = new WWW(GameServerConfig.URLtoServer, form);

		Debug.Log("Hash : " + GameServerConfig.gameHashCode );
		Debug.Log("GameVersion : " + GameServerConfig.gameVersion );
		Debug.Log("Trying to access the URL : " + GameServerConfig.URLtoServer);
		alertField.text = "Test in progress, please wait...";
		yield return server;
		
		// Only a transport failure sets error; any reply from the server, even an error message,
		// counts as reachable.
		if (server.error != null) {
			alertField.text = "Server can't be reached, see the logError.";
			Debug.LogError(server.error);
			yield return false;
		} else {
			Debug.Log("SUCCESS ! The server is reachable, if you still have a problem, the server should tells you what it is : hash code, game version, Session ID, ... Caution : A 504 Gateway error code would result of a server not able to compute a RSA execution, the server is too slow and rejects the connexion, if it's your case : better change your server provider for a good one.");
			// The server's reply is logged next and may read as an error even though the
			// connection worked.
			Debug.Log("THE NEXT ERROR IS NORMAL !");
			Debug.Log(server.text);
			alertField.text = "SUCCESS !";

		}
		// Reached on both paths, because yielding false does not end the routine.
		server.Dispose();
	}
}
