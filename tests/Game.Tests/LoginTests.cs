using System.Linq;
using Xunit;

public class LoginTests
{
	[Fact]
	public void TestConnexionReachesTheServerOrSaysItCannot()
	{
		using (StandIns s = new StandIns())
			Assert.Contains("Canvas/AlertMessage: SUCCESS !", s.Run("click TestButton", "show"));
		Assert.Contains("Canvas/AlertMessage: Server can't be reached, see the logError.", StandIns.Run("http://127.0.0.1:9/", "click TestButton", "show"));
	}

	[Fact]
	public void RegisterChecksTheFormThenTheServerRefusesATakenName()
	{
		using (StandIns s = new StandIns())
		{
			// A valid register form. Each block below spoils one field, submits, shows the screen
			// and then restores that field, so each submit fails only the one check it targets.
			string[] form = { "click RegisterButton", "type MailField bob@mail.test", "type UsernameField bob", "type PasswordFieldRegister secret", "type ConfirmPasswordField secret" };
			// After the four failing checks come two valid submits with the same name: the first
			// creates the account and the second is refused as taken. Reloading Login then shows
			// which fields are filled in.
			string output = s.Run(form.Concat(new[] {
				"type MailField nomail", "click CanvasRegister/RegisterButton", "show", "type MailField bob@mail.test",
				"type UsernameField bo", "click CanvasRegister/RegisterButton", "show", "type UsernameField bob",
				"type PasswordFieldRegister se", "click CanvasRegister/RegisterButton", "show", "type PasswordFieldRegister secret",
				"type ConfirmPasswordField other", "click CanvasRegister/RegisterButton", "show", "type ConfirmPasswordField secret",
				"click CanvasRegister/RegisterButton", "show", "click CanvasRegister/RegisterButton", "show", "load Login", "show" }).ToArray());
			Assert.Contains("AlertMessage: Your email address is not valid.", output);
			Assert.Contains("AlertMessage: Your username must be 3 characters at least.", output);
			Assert.Contains("AlertMessage: Your password must be 3 characters at least.", output);
			Assert.Contains("AlertMessage: Your password confirmation do not match.", output);
			Assert.Contains("AlertMessage: Your account has been created", output);
			Assert.Contains("AlertMessage: This username is already taken.", output);
			// The next login screen gives the username back, not the password.
			Assert.Contains("CanvasLogin/LoginField: bob", output);
			Assert.DoesNotContain("CanvasLogin/PasswordField: secret", output);
		}
	}

	[Fact]
	public void LogInChecksPasswordAndVersionThenLoadsTheMenu()
	{
		using (StandIns s = new StandIns())
		{
			// The last login presses Return instead of clicking LoginButton, so this test also
			// covers submitting by key on a freshly reloaded Login scene.
			string output = s.Run(StandIns.Register("carol").Concat(new[] { "type LoginField carol", "type PasswordField wrong", "click LoginButton", "show",
				"load Login", "show", "type PasswordField secret", "key Return", "show" }).ToArray());
			Assert.Contains("AlertMessage: Wrong username or password.", output);
			// Element 2 is the screen printed after "load Login", so the wrong password must not
			// stay in the field after the reload.
			Assert.DoesNotContain("CanvasLogin/PasswordField: wrong", output.Split("[scene ")[2]);
			// A first login goes on from the menu to the tutorial game.
			Assert.Matches(@"\[scene (MainMenu|testscene)\]", output);
		}
		// Here the server reports version "99", so a correct login stays on Login and shows the
		// download error, as the second block's assertions expect.
		using (StandIns s = new StandIns(latestVersion: "99"))
		{
			// The account's IP password is the one given at registration; the login, kept on this
			// screen by the version, gives ConfirmIP the password.
			string output = s.Run(new[] { "click RegisterButton", "type IPPasswordFieldRegister mine" }.Concat(StandIns.Register("dave")).Concat(StandIns.LogIn("dave")).Concat(new[] { "show",
				"click IPButton", "type IPPasswordField fluttershy", "click ConfirmIPButton", "show", "type IPPasswordField mine", "click ConfirmIPButton", "show" }).ToArray());
			// screens[1] follows the login, screens[2] follows the wrong IP password, and
			// screens[3] follows the right one.
			string[] screens = output.Split("[scene ");
			Assert.StartsWith("Login]", screens[1]);
			Assert.Contains("loading/ErrorPanel/Text: Download latest version", screens[1]);
			Assert.StartsWith("Login]", screens[2]);
			Assert.Contains("AlertMessage: Wrong username, password or IP password.", screens[2]);
			Assert.Matches("^(MainMenu|testscene)]", screens[3]);
		}
	}

	[Fact]
	public void ResendAndIPConfirmationSendTheirRequests()
	{
		using (StandIns s = new StandIns())
		{
			// "er" has two letters, so the resend is refused by the length check before any
			// request. "erin" is a real account, so that resend reaches the server and gets the
			// already-activated answer.
			string output = s.Run(StandIns.Register("erin").Concat(new[] { "type LoginField er", "click ResendButton", "show",
				"type LoginField erin", "click ResendButton", "show",
				"type PasswordField wrong", "click LoginButton", "click IPButton", "type IPPasswordField wrong", "click ConfirmIPButton", "show" }).ToArray());
			Assert.Contains("AlertMessage: Your username must be 3 characters at least.", output);
			Assert.Contains("AlertMessage: Your account is already activated.", output);
			Assert.Contains("AlertMessage: Wrong username, password or IP password.", output);
		}
	}

	[Fact]
	public void OnlyTheChosenPanelShows()
	{
		// Switching panels needs no server. The right click leaves the Forgot panel so that
		// ModifyButton can be clicked on the login panel.
		string output = StandIns.Run("http://127.0.0.1:9/", "click ForgotButton", "show", "rclick", "click ModifyButton", "show", "click CanvasModify/BackButton", "show");
		// Each `show` prints the same scene header, so splitting on it gives screens[1] to
		// screens[3] for the three shows in order.
		string[] screens = output.Split("[scene Login]");
		Assert.Contains("Canvas/CanvasForgot/", screens[1]);
		Assert.DoesNotContain("Canvas/CanvasLogin/", screens[1]);
		Assert.Contains("Canvas/CanvasModify/", screens[2]);
		Assert.DoesNotContain("Canvas/CanvasForgot/", screens[2]);
		Assert.Contains("Canvas/CanvasLogin/", screens[3]);
		Assert.DoesNotContain("Canvas/CanvasModify/", screens[3]);
	}

	[Fact]
	public void Example2SendsValuesAndTheSampleFileAndSavesTheReturnedFile()
	{
		string received = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Assets", "Account+ Pro Secure", "On Client", "Resources", "SimpleFileReceived.txt");
		// The received file is removed first, so the final comparison can only pass on a file
		// written by this run.
		System.IO.File.Delete(received);
		using (StandIns s = new StandIns())
		{
			// The first "load Example2" comes before any login and lands on Login, which
			// screens[1] checks. After the login, Example2 opens, and Disconnect returns to Login.
			string output = s.Run(new[] { "load Example2", "show" }.Concat(StandIns.Register("fred")).Concat(StandIns.LogIn("fred"))
				.Concat(new[] { "load Example2", "click SendButton", "show", "click DisconnectButton", "show" }).ToArray());
			string[] screens = output.Split("[scene ");
			Assert.StartsWith("Login]", screens[1]);
			Assert.StartsWith("Example2]", screens[2]);
			Assert.Contains("AlertMessage: Hi fred!", screens[2]);
			Assert.Contains("This is my secret number 1", screens[2]);
			Assert.StartsWith("Login]", screens[3]);
		}
		// The file the server sent back must match the sample file the scene sent, byte for byte
		// as text.
		Assert.Equal(System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Assets", "Account+ Pro Secure", "On Client", "Resources", "SimpleFile.txt")), System.IO.File.ReadAllText(received));
	}
}
