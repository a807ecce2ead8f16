/*
 * Runs the login screen. Awake finds the input fields and canvases, fills in a saved username and
 * starts the key exchange. Update handles Tab focus moves, Enter to submit and right-click to
 * return to the login canvas. The button handlers copy field text into the username, password and
 * IPpassword fields, then start a coroutine. Each coroutine first waits for a handshake if any
 * session key value is empty, then posts an encrypted form and reacts to the server's plain-text
 * reply through alertField. After a successful login or IP activation, the credentials go into
 * SessionCredentials and the main menu scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class LoginManager : Coroutines
{
    /// <summary>
    /// Found by object name in Awake. The coroutines never read these fields; they read the cached
    /// username and password strings.
    /// </summary>
    private InputField usernameField;
	private InputField passwordField;
    /// <summary>
    /// Assigned in Awake. The static SetCanvasActive uses all four, so it can only run after Awake
    /// has found them.
    /// </summary>
    public static GameObject canvasLogin;
	public static GameObject canvasRegister;
	public static GameObject canvasModify;
	public static GameObject canvasForgot;

    private UnityEngine.EventSystems.EventSystem system;

    /// <summary>
    /// Scene name loaded by Application.LoadLevel after a login is granted or an IP is activated.
    /// </summary>
    string mainMenu = "MainMenu";

    string registerMenu = "Register";
    string forgotMenu = "Forgot";
    string modifyMenu = "Modify";

    /// <summary>
    /// Cached copies of the field text, filled by ConnexionData or resendLaunched. The coroutines
    /// send these values, so edits made to the fields after a submit are not seen.
    /// </summary>
    string username = string.Empty;
    string password = string.Empty;

    /// <summary>
    /// Filled only by confirmIPLaunched from the IP panel's field, and sent by ConfirmIP.
    /// </summary>
    string IPpassword = string.Empty;

    void Awake()
    {

        // Checking the tag first means the database object is created only once. DontDestroyOnLoad
        // then keeps it through the scene change, so returning to this scene does not create a
        // second copy.
        if(GameObject.FindGameObjectWithTag("Database") == null)
        {
            Database.dbObj = (GameObject)Instantiate(Resources.Load("Sprite/Ability/abi_fab_database"));
            DontDestroyOnLoad(Database.dbObj);
        }

		usernameField = GameObject.Find("LoginField").GetComponent<InputField>();
		passwordField = GameObject.Find("PasswordField").GetComponent<InputField>();
        alertField = GameObject.Find("AlertMessage").GetComponent<Text>();

        // Starting the handshake here gives it time to finish before the player submits. Each
        // coroutine still waits for it again if any key value is still empty.
        StartRsaHandshake();

        // Load login and password from PlayerPrefs, only if they already exist
		if (PlayerPrefs.HasKey("username"))
		{
			username = PlayerPrefs.GetString("username");
			usernameField.text = PlayerPrefs.GetString("username");
		}

		// connexionLaunched deletes this key on every login attempt.
		if (PlayerPrefs.HasKey("password"))
		{
			password = PlayerPrefs.GetString("password");
			passwordField.text = PlayerPrefs.GetString("password");
		}

        // Shows the last entry of GameData.versions; for example, a list ending in "1.4" gives
        // "v1.4". An empty list would index -1 and throw.
        GameObject.Find("versionNum").GetComponent<Text>().text = "v" + GameData.versions[GameData.versions.Count - 1];


        canvasLogin = GameObject.Find("CanvasLogin");
        canvasRegister = GameObject.Find("CanvasRegister");
        canvasModify = GameObject.Find("CanvasModify");
        canvasForgot = GameObject.Find("CanvasForgot");

        // Kept alive across the scene load that follows a successful login.
        DontDestroyOnLoad(GameObject.Find("loading"));

    }

    void Start()
    {
        LoadingScreen.loadingScreen.SetVisible(false);

        // Only the login canvas stays visible at start, and focus is put on the username field.
        SetCanvasActive(canvasLogin);

        system = UnityEngine.EventSystems.EventSystem.current;
        system.SetSelectedGameObject(GameObject.Find("LoginField"));

        // Setting the menu music source's fade mode to FadeIn starts the music fading in.
        MusicPlayer.Instance.dictAudioFade[MusicPlayer.Instance.sourceMusicMenu] = FadeMode.FadeIn;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            // Tab goes to the selectable below and Shift+Tab to the one above, using Unity's UI
            // navigation. If nothing selectable has focus, focus goes back to LoginField.
            if (system.currentSelectedGameObject != null && system.currentSelectedGameObject.GetComponent<UnityEngine.UI.Selectable>() != null)
            {
                var next = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) ? system.currentSelectedGameObject.GetComponent<UnityEngine.UI.Selectable>().FindSelectableOnUp() : system.currentSelectedGameObject.GetComponent<UnityEngine.UI.Selectable>().FindSelectableOnDown();
                if (next != null)
                {
                    var inputfield = next.GetComponent<InputField>();
                    if (inputfield != null)
                    {
                        // Selecting an InputField alone does not place the caret, so a pointer
                        // click is simulated on it.
                        inputfield.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(system));  //if it's an input field, also set the text caret
                    }

                    system.SetSelectedGameObject(next.gameObject);
                }
                else
                {
                    // When there is no neighbour in that direction, focus wraps to the first entry
                    // of Selectable.allSelectables.
                    next = UnityEngine.UI.Selectable.allSelectables[0];
                    system.SetSelectedGameObject(next.gameObject);
                }
            }
            else
                system.SetSelectedGameObject(GameObject.Find("LoginField"));
        }

       // Requiring the login canvas to be active stops Enter from sending a login while the
       // register, modify or forgot canvas is showing.
       if(Input.GetKeyDown(KeyCode.Return) && canvasLogin.activeSelf)
        {
            connexionLaunched();
        }

		if (Input.GetMouseButtonUp(1))
		{
			// A right mouse button release returns to the login canvas from any of the other
			// three.
			SetCanvasActive(canvasLogin);
		}
    }

    /// <summary>
    /// Hides all four canvases, then shows the one passed in. Passing one of the four therefore
    /// leaves exactly that one visible.
    /// </summary>
    public static void SetCanvasActive(GameObject menu)
    {
        canvasLogin.SetActive(false);
        canvasRegister.SetActive(false);
        canvasModify.SetActive(false);
        canvasForgot.SetActive(false);
        menu.SetActive(true);
    }

    IEnumerator DoConnexion()
    {
        // Wait for device info retrieval
        if (SessionCredentials.publicModulus.Equals(string.Empty) || SessionCredentials.publicExponent.Equals(string.Empty) || SessionCredentials.AES_Key.Equals(string.Empty) || SessionCredentials.AES_IV.Equals(string.Empty))
        {
            // Yielding the handshake routine pauses this coroutine until the handshake ends.
            yield return CreateRsaHandshakeRoutine();
        }

        // Go on if username and password fields are not empty
        if (!username.Equals(string.Empty) && !password.Equals(string.Empty) && !SessionCredentials.AES_Key.Equals(string.Empty) && !SessionCredentials.AES_IV.Equals(string.Empty))
        {
            
            // This runs only if both credentials and the AES key and IV are non-empty. Otherwise
            // the coroutine ends with no request and no message.
            WWWForm form = new WWWForm();
            form.AddField("Action", "Login");
            form.AddField("Hash", GameServerConfig.gameHashCode);
            form.AddField("GameVersion", GameServerConfig.gameVersion);
            form.AddField("SID", SessionCredentials.session_id);
            // The username and password are both encrypted with CryptoHelper, which is given a
            // different second argument for each.
            form.AddField("Username", CryptoHelper.Encrypt(username, false));
            form.AddField("Password", CryptoHelper.Encrypt(password, true));


            WWW w = new WWW(GameServerConfig.URLtoServer, form);
            alertField.text = "Sending data to server...";

            yield return w;

            // On a transport error the request is disposed. Yielding false here does not stop the
            // coroutine; it then reaches the end because the remaining code sits in the else
            // branch.
            if (w.error != null)
            {
				alertField.text = "Server can't be reached, try again.";
                Debug.LogError("Server can't be reached. Did you configure the AccountServerSettings.cs script ?\nMake sure the Server.php script is well placed, and your AccountServerSettings.cs (in game) AND AccountServerSettings.php (on server) scripts are corrects.\n" + w.error);
                w.Dispose();
                yield return false;
            }
            else
            {
                // Replies are matched by substring, so the outcome depends on the exact wording
                // the server sends.
                Debug.Log(w.text);

                if(w.text.Contains("Failed to connect to mailserver"))
                    Debug.LogError("Login completed, but you didn't configure a mailserver to send emails. Try on your server online.");

                // Check if everything's fine
                if (w.text.Contains("Connexion granted"))
                {
                    // Connexion and password save part
                    SessionCredentials.username = username;
					// Credentials are stored only after the server grants access.
					SessionCredentials.password = password;

                    // Check if there is an update availible
                    yield return LoadingScreen.loadingScreen.StartCoroutine("CheckIfLatestVersion");

					// isLatestVersion is read after CheckIfLatestVersion finishes. If it is false,
					// the coroutine stops here without loading the scene, and the loading screen
					// stays hidden.
					if (LoadingScreen.loadingScreen.isLatestVersion)
					{
                        LoadingScreen.loadingScreen.SetVisible(true);
                        // Sync server time locally
                        yield return LoadingScreen.loadingScreen.StartCoroutine("SyncServerTime");

						Application.LoadLevel(mainMenu);
                    }
                    else
                    {
                        w.Dispose();
                        yield break;
                    }
                }
                else
                {
                    // An unactivated IP clears the login flags and opens the IP panel. An
                    // unactivated account opens the activation panel and clears alerts after the
                    // message is set.
                    if(w.text.Contains("Your IP is not activated for this account, please enter your IP password or follow the link we sent you on your email address."))
                    {
                        alertField.text = "Your IP is not activated for this account, please enter your IP password or follow the link we sent you on your email address.";
                        ClearLoginFlags();
                        ShowIPPanel();
                    }
                    else if (w.text.Contains("Your account is not activated yet, please follow the link we sent you on your email address to activate it."))
                    {
                        alertField.text = "Your account is not activated yet, please follow the link we sent you on your email address to activate it.";
                        ShowActivationPanel();
                        ClearAlerts();
                    }
                    else
                        alertField.text = w.text;
                }
                w.Dispose(); // Clears the request, important or the returned data will stack and will take up much mem   
            }
        }
    }

	/// <summary>
	/// Follows the same handshake wait as DoConnexion, but needs only a username. It posts a
	/// "Resend" action and shows the server's reply as is.
	/// </summary>
	IEnumerator ResendActivation()
	{
		// Wait for device info retrieval
		if (SessionCredentials.publicModulus.Equals(string.Empty) || SessionCredentials.publicExponent.Equals(string.Empty) || SessionCredentials.AES_Key.Equals(string.Empty) || SessionCredentials.AES_IV.Equals(string.Empty))
		{
			yield return CreateRsaHandshakeRoutine();
		}

		// Go on if username field is not empty
		if (!username.Equals(string.Empty))
		{
            WWWForm form = new WWWForm();
            form.AddField("Action", "Resend");
            form.AddField("Hash", GameServerConfig.gameHashCode);
            form.AddField("GameVersion", GameServerConfig.gameVersion);
			form.AddField("SID", SessionCredentials.session_id);
			form.AddField("Username", CryptoHelper.Encrypt(username, false));


			WWW w = new WWW(GameServerConfig.URLtoServer, form);

			yield return w;

			if (w.error != null)
			{
				alertField.text = "Server can't be reached8.";
                Debug.LogError("Server can't be reached. Did you configure the AccountServerSettings.cs script ?\nMake sure the Server.php script is well placed, and your AccountServerSettings.cs (in game) AND AccountServerSettings.php (on server) scripts are corrects.\n" + w.error);
                w.Dispose();
                yield return false;
			}
			else
			{
                Debug.Log(w.text);

                if (w.text.Contains("Failed to connect to mailserver"))
                    Debug.LogError("Resend completed, but you didn't configure a mailserver to send emails. Try on your server online.");

                alertField.text = w.text;
				w.Dispose(); // Clears the request, important or the returned data will stack and will take up much mem   
			}
		}
	}

	/// <summary>
	/// Posts an "IPValidation" request. It sends the IP password together with the username and
	/// password cached by the last login attempt.
	/// </summary>
	IEnumerator ConfirmIP()
	{
		// Wait for device info retrieval
		if (SessionCredentials.publicModulus.Equals(string.Empty) || SessionCredentials.publicExponent.Equals(string.Empty) || SessionCredentials.AES_Key.Equals(string.Empty) || SessionCredentials.AES_IV.Equals(string.Empty))
        {
			yield return CreateRsaHandshakeRoutine();
		}

		// This check only sets an alert. The request below still goes out for any non-empty
		// username, for example a two-letter one.
		if(username.Length < 3)
        {
            alertField.text = "Please enter your username to activate your IP address for your account.";
        }

		// Go on if username and password fields are not empty
		if (!username.Equals(string.Empty) && !IPpassword.Equals(string.Empty) && !SessionCredentials.publicModulus.Equals(string.Empty) && !SessionCredentials.publicExponent.Equals(string.Empty))
		{

            WWWForm form = new WWWForm();
            form.AddField("Action", "IPValidation");
            form.AddField("Hash", GameServerConfig.gameHashCode);
            form.AddField("GameVersion", GameServerConfig.gameVersion);
			form.AddField("SID", SessionCredentials.session_id);
			form.AddField("Username", CryptoHelper.Encrypt(username, false));
			form.AddField("Password", CryptoHelper.Encrypt(password, true));
			form.AddField("IPPassword", CryptoHelper.Encrypt(IPpassword, true));

			WWW w = new WWW(GameServerConfig.URLtoServer, form);
			alertField.text = "Sending data to server...";

			yield return w;

			if (w.error != null)
			{
				alertField.text = "Server can't be reached9.";
                Debug.LogError("Server can't be reached. " + w.error + ".\nDid you configure the AccountServerSettings.cs script ?\nMake sure the Server.php script is well placed, and your AccountServerSettings.cs (in game) AND AccountServerSettings.php (on server) scripts are corrects.\n" + w.error);
                yield return false;
			}
			else
			{
				Debug.Log(w.text);
				alertField.text = w.text;

				// Check if everything's fine
				if (w.text.Contains("Your IP has been successfully activated."))
                {
					// Connexion and password save part
					SessionCredentials.username = username;
					SessionCredentials.password = password;
					Application.LoadLevel(mainMenu);
				}
			}
			// Disposing here covers both the error branch and the success branch.
			w.Dispose();
		}
	}

    /// <summary>
    /// The order matters: flags and alerts are cleared, the fields are copied, and the username is
    /// saved before the coroutine starts. The password key is removed so it never stays in
    /// PlayerPrefs.
    /// </summary>
    public void connexionLaunched()
    {
        // Get connexion
        ClearLoginFlags();
        ClearAlerts();
        ConnexionData();

        // Save the username in PlayerPrefs; the password is not kept there
        PlayerPrefs.SetString("username", username);
        PlayerPrefs.DeleteKey("password");

        StartCoroutine(DoConnexion());
    }

    public void registerLaunched()
    {
		SetCanvasActive(canvasRegister);
    }

    public void modifyLaunched()
    {
		SetCanvasActive(canvasModify);
    }

    public void forgotLaunched()
    {
		SetCanvasActive(canvasForgot);
    }

    /// <summary>
    /// Reads only the username field. Fewer than three characters, for example "ab", shows an alert
    /// and sends nothing.
    /// </summary>
    public void resendLaunched()
    {
        // Get connexion only, on error
        ClearLoginFlags();
        ClearAlerts();
        username = usernameField.text;

        if (username.Length < 3)
        {
            alertField.text = "Your username must be 3 characters at least.";
        }
        else
        {
            StartCoroutine(ResendActivation());
		}
	}

	public void confirmIPLaunched()
	{
		// The IP password field is found by its path under the login canvas.
		IPpassword = canvasLogin.transform.Find("IPPanel/IPPasswordField").GetComponent<InputField>().text;
		// The length check uses the cached login password, not the IP password just read. With
		// password "ab", the request is not sent whatever the IP password is.
		if (password.Length < 3)
		{
            alertField.text = "Your password must be 3 characters at least.";
        }
		else
			StartCoroutine(ConfirmIP());
	}

	public void ExitProgram()
    {
        Application.Quit();
    }

    /// <summary>
    /// Copies both fields into the cached strings that DoConnexion and ConfirmIP send.
    /// </summary>
    private void ConnexionData()
    {
		username = usernameField.text;
        password = passwordField.text;
    }

  
}
