// The start: the scenes the scripts load, each with the objects, names, tags, child order and
// components the scripts look up, and every button wired to the handler the scene calls.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static partial class Scenes
{
	/// <summary>
	/// Scene names map to their builders; Program.Start loads "Login", and the game scene is
	/// registered as "testscene".
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Login", Login);
		Engine.RegisterScene("Example2", Example2);
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("testscene", Game);
	}

	static void Login()
	{
		new GameObject("EventSystem", typeof(EventSystem));
		Music();
		Loading();
		// The managers object starts empty; its three components are added at the end, and every
		// button finds them through GetComponent only when clicked.
		GameObject managers = new GameObject("LoginManagers");
		Transform canvas = Ui.Obj("Canvas", null).transform;
		Ui.Label("AlertMessage", canvas);
		Ui.Label("versionNum", canvas);

		// CanvasLogin holds the two fields, the buttons in this order, then the hidden IP and
		// activation panels.
		Transform login = Ui.Obj("CanvasLogin", canvas).transform;
		Ui.Field("LoginField", login);
		Ui.Field("PasswordField", login);
		Ui.Btn("LoginButton", login, "Log in", () => managers.GetComponent<LoginManager>().connexionLaunched());
		Ui.Btn("RegisterButton", login, "Register", () => managers.GetComponent<LoginManager>().registerLaunched());
		Ui.Btn("ModifyButton", login, "Modify account", () => managers.GetComponent<LoginManager>().modifyLaunched());
		Ui.Btn("ForgotButton", login, "Forgot password", () => managers.GetComponent<LoginManager>().forgotLaunched());
		Ui.Btn("ResendButton", login, "Resend activation", () => managers.GetComponent<LoginManager>().resendLaunched());
		Ui.Btn("IPButton", login, "Confirm IP", () => managers.GetComponent<LoginManager>().ShowIPPanel());
		Ui.Btn("TestButton", login, "Test connection", () => managers.GetComponent<TestConnexionManager>().TestConnexionLaunched());
		Ui.Btn("QuitButton", login, "Quit", () => managers.GetComponent<LoginManager>().ExitProgram());
		// The mute button gets no label and no listener here; its sprites are set first and its
		// click is wired after that.
		Button mute = Ui.Btn("MuteButton", login, null, null);
		LoginMuteButton muteButton = mute.gameObject.AddComponent<LoginMuteButton>();
		muteButton.muteOn = (Sprite)Resources.Placeholder(typeof(Sprite), "login_mute_on");
		muteButton.muteOff = (Sprite)Resources.Placeholder(typeof(Sprite), "login_mute_off");
		mute.onClick.AddListener(() => mute.GetComponent<LoginMuteButton>().ToggleMusicMute());
		Transform ip = Ui.Hidden(Ui.Obj("IPPanel", login)).transform;
		Ui.Label("Text", ip, "Enter the IP password of your account");
		Ui.Field("IPPasswordField", ip);
		Ui.Btn("ConfirmIPButton", ip, "Confirm", () => managers.GetComponent<LoginManager>().confirmIPLaunched());
		Transform activation = Ui.Hidden(Ui.Obj("ActivationPanel", login)).transform;
		// This ResendButton shares its name with the one on CanvasLogin; a path through
		// ActivationPanel tells them apart.
		Ui.Btn("ResendButton", activation, "Resend activation mail", () => managers.GetComponent<LoginManager>().resendLaunched());

		Transform register = Ui.Obj("CanvasRegister", canvas).transform;
		Ui.Field("MailField", register);
		Ui.Field("UsernameField", register);
		Ui.Field("PasswordFieldRegister", register);
		Ui.Field("ConfirmPasswordField", register);
		Ui.Field("IPPasswordFieldRegister", register);
		Ui.Btn("RegisterButton", register, "Register", () => managers.GetComponent<RegisterManager>().registrationLaunched());
		Ui.Btn("BackButton", register, "Back", () => managers.GetComponent<RegisterManager>().backLaunched());
		// Both pages hold only a Back button, which goes through RegisterManager.backLaunched.
		foreach (string name in new[] { "CanvasModify", "CanvasForgot" })
		{
			Transform page = Ui.Obj(name, canvas).transform;
			Ui.Btn("BackButton", page, "Back", () => managers.GetComponent<RegisterManager>().backLaunched());
		}

		managers.AddComponent<LoginManager>();
		managers.AddComponent<RegisterManager>();
		managers.AddComponent<TestConnexionManager>();
	}

	static void Example2()
	{
		new GameObject("EventSystem", typeof(EventSystem));
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		Transform canvas = Ui.Obj("Canvas", null).transform;
		Ui.Label("AlertMessage", canvas);
		// The manager exists before its buttons, so the lambdas capture it directly.
		Example2Manager manager = new GameObject("Example2Manager").AddComponent<Example2Manager>();
		Ui.Btn("SendButton", canvas, "Send to server", () => manager.getSomethingFromServerLaunched());
		Ui.Btn("DisconnectButton", canvas, "Disconnect", () => manager.disconnectLaunched());
	}

	// The music object: MusicPlayer with its three sources; the first one made is kept.
	static void Music()
	{
		GameObject music = Ui.Tagged("MusicManager", "MusicManager", null);
		AudioSource[] sources = { music.AddComponent<AudioSource>(), music.AddComponent<AudioSource>(), music.AddComponent<AudioSource>() };
		MusicPlayer player = music.AddComponent<MusicPlayer>();
		// The sources in order: index 0 for sound effects, 1 for menu music, 2 for game music.
		player.sourceSoundFX = sources[0];
		player.sourceMusicMenu = sources[1];
		player.sourceMusicGame = sources[2];
	}

	// The loading overlay: tutorial box, prompt, loading panel and error panel, in that order.
	static void Loading()
	{
		// The object is named "loading" but tagged "Loading".
		Transform loading = Ui.Tagged("loading", "Loading", null).transform;
		Transform tutorial = Ui.Hidden(Ui.Obj("TutorialBox", loading)).transform;
		Transform box = Ui.Btn("Box", tutorial, null, () => LoadingScreen.loadingScreen.TutorialBoxClick()).transform;
		// Frame0 to Frame7 are hidden children 0 to 7 of the box, which puts its Text at index 8.
		for (int i = 0; i < 8; i++) Ui.Hidden(Ui.Obj("Frame" + i, box));
		Ui.Label("Text", box);
		Ui.Hidden(Ui.Label("Prompt", loading).gameObject);
		Transform panel = Ui.Hidden(Ui.Obj("LoadingPanel", loading)).transform;
		Ui.Label("Text", panel);
		Ui.Obj("Image", panel, typeof(Image));
		Transform error = Ui.Hidden(Ui.Obj("ErrorPanel", loading)).transform;
		Ui.Btn("OkButton", error, "OK", () => LoadingScreen.loadingScreen.DatabaseErrorRemove());
		Ui.Label("Text", error);
		// The buttons above call LoadingScreen.loadingScreen only when clicked, so adding the
		// component last is enough.
		loading.gameObject.AddComponent<LoadingScreen>();
	}
}
