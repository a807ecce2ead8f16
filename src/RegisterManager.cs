/*
 * Registers a new account from a Unity form. Awake finds the input fields and the alert text by
 * their scene object names. registrationLaunched reads and checks the form, and only when every
 * check passes does it save the username to PlayerPrefs and start the register coroutine. That
 * coroutine runs the RSA handshake if any session key value is empty, then posts the encrypted
 * fields to the server and shows the server's reply, or an error, in the alert text.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;

public class RegisterManager : Coroutines
{
	InputField mailField;
	InputField usernameField;
	InputField passwordField;
	InputField confirmPasswordField;
	InputField ipPasswordField;
	string loginMenu = "Login";
	string mail = string.Empty;
	string username = string.Empty;
	string password = string.Empty;
	string confirmPassword = string.Empty;
	string IPPassword = string.Empty;
	string confirmIPPassword = string.Empty;

	private void Awake () {
		//Searching in the scene the connexion gameObjects :
		mailField = GameObject.Find("MailField").GetComponent<InputField>();
		usernameField = GameObject.Find("UsernameField").GetComponent<InputField>();
		passwordField = GameObject.Find("PasswordFieldRegister").GetComponent<InputField>();
		confirmPasswordField = GameObject.Find("ConfirmPasswordField").GetComponent<InputField>();
		ipPasswordField = GameObject.Find("IPPasswordFieldRegister").GetComponent<InputField>();
		alertField = GameObject.Find("AlertMessage").GetComponent<Text>();
	}
	
	public void backLaunched()
	{
		LoginManager.SetCanvasActive(LoginManager.canvasLogin);
	}

	public void registrationLaunched()
	{
		mail = mailField.text;
		username = usernameField.text;
		password = passwordField.text;
		confirmPassword = confirmPasswordField.text;
		IPPassword = ipPasswordField.text;
		
		// Checks run in a fixed order: email, username, password, then confirmation. Only the
		// first failing check writes the alert; for example, a valid email with username "ab" and
		// a short password shows just the username message.
		if(mail.Contains("@") == false)
		{
			alertField.text = "Your email address is not valid.";
		}
		else
		{
			if(username.Length < 3)
			{
				alertField.text = "Your username must be 3 characters at least.";
			}
			else
			{
				if (password.Length < 3)
				{
					alertField.text = "Your password must be 3 characters at least.";
				}
				else
				{
					if(password.Equals(confirmPassword) == false)
					{
						alertField.text = "Your password confirmation do not match.";
					}
					else
					{
						#region Temporarily storing datas to play online afterwards :	====|
						
						//Temporarily stocking the account informations for the next time we're connecting to the server ...
						PlayerPrefs.SetString("username", username);
						PlayerPrefs.DeleteKey("password");
						#endregion
						//Making a register request to the server for creating a new account :
						StartCoroutine(register());
					}
				}
			}
		}
	}
	
	private IEnumerator register() {
		// If any of the four session values is empty, the handshake runs, and yielding its routine
		// makes this coroutine wait until it finishes.
		if (string.IsNullOrEmpty(SessionCredentials.publicModulus) || string.IsNullOrEmpty(SessionCredentials.publicExponent) || string.IsNullOrEmpty(SessionCredentials.AES_Key) || string.IsNullOrEmpty(SessionCredentials.AES_IV)) {
			yield return CreateRsaHandshakeRoutine();
		}
		
		// The request goes ahead when at least one of modulus or exponent is non-empty after the
		// handshake; if both are empty, the else branch asks the user to wait or retry.
		if (SessionCredentials.publicModulus.Equals(string.Empty) == false || SessionCredentials.publicExponent.Equals(string.Empty) == false) {
			WWWForm form = new WWWForm();
			form.AddField("Action", "Register");
			form.AddField("Hash", GameServerConfig.gameHashCode);
			form.AddField("GameVersion", GameServerConfig.gameVersion);
			form.AddField("SID", SessionCredentials.session_id);
			form.AddField("Mail", CryptoHelper.encryptSomeString(mail, false));
			form.AddField("Username", CryptoHelper.encryptSomeString(username, false));
			form.AddField("Password", CryptoHelper.encryptSomeString(password, true));
			form.AddField("IPPassword", CryptoHelper.encryptSomeString(IPPassword, true));

			WWW server = new WWW(GameServerConfig.URLtoServer, form);
			alertField.text = "Sending data to server...";
			// Yielding the WWW object suspends the coroutine until the request completes, so error
			// and text are only read once it is done.
			yield return server;
			
			//The request can't be delivered, something went wrong :
			if (server.error != null) {
				alertField.text = "Server can't be reacheda.";
				Debug.LogError("Server can't be reached. Did you configure the AccountServerSettings.cs script ?\nMake sure the Server.php script is correctly placed, and your AccountServerSettings.cs (in game) AND AccountServerSettings.php (on server) scripts are corrects.\n" + server.error);
				server.Dispose();
				yield return false;
			} 
			//The request is delivered to the server.php script :
			else {
				Debug.Log(server.text);
				
				//The mail can't be sent :
				if (server.text.Contains("Failed to connect to mailserver")) {
					Debug.LogError("Registration completed, but you didn't configure a mailserver to send emails. Try on your server online.");
				}
				
				// The raw server reply is shown as the alert in every delivered case, including
				// when the server reports a mail-server failure.
				alertField.text = server.text;
				server.Dispose();
			}
		}
		//Public key and modulus are empty, reception in progress or not possible, please retry :
		else 
		{
			alertField.text = "Security information not received, please wait or try again.";
		}
	}
}
