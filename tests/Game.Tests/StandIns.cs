using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

// Starts the server stand-in on a free loopback port and runs the program as a user does: one
// command a line on its standard input, the screen read from what `show` prints.
public sealed class StandIns : IDisposable
{
	readonly Process server;
	public readonly string Url;

	public StandIns(string latestVersion = null, int mapSeed = 0)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		ProcessStartInfo start = Start("GameServer.dll", Url);
		if (latestVersion != null) start.Environment["LATEST_VERSION"] = latestVersion;
		if (mapSeed != 0) start.Environment["MAP_SEED"] = mapSeed.ToString();
		server = Process.Start(start);
		if (!server.StandardOutput.ReadLine().StartsWith("listening")) throw new InvalidOperationException("server did not start");
	}

	static ProcessStartInfo Start(string dll, string arguments)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, dll) + " " + arguments);
		start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
		start.WorkingDirectory = AppContext.BaseDirectory;
		return start;
	}

	// Runs the program with these commands, one a line, and returns what it printed.
	public static string Run(string url, params string[] commands)
	{
		ProcessStartInfo start = Start("Host.dll", "");
		start.Environment["GAME_SERVER_URL"] = url;
		using (Process host = Process.Start(start))
		{
			Task<string> errors = host.StandardError.ReadToEndAsync();
			Task<string> output = host.StandardOutput.ReadToEndAsync();
			foreach (string command in commands) host.StandardInput.WriteLine(command);
			host.StandardInput.Close();
			if (!host.WaitForExit(120000)) { host.Kill(); throw new TimeoutException(output.Result); }
			return output.Result;
		}
	}

	public string Run(params string[] commands) { return Run(Url, commands); }

	public static string[] Register(string name, string password = "secret")
	{
		return new[] { "click RegisterButton", "type MailField " + name + "@mail.test", "type UsernameField " + name,
			"type PasswordFieldRegister " + password, "type ConfirmPasswordField " + password, "click CanvasRegister/RegisterButton", "click CanvasRegister/BackButton" };
	}

	public static string[] LogIn(string name, string password = "secret")
	{
		return new[] { "type LoginField " + name, "type PasswordField " + password, "click LoginButton" };
	}

	public const string MenuBar = "LobbyManagerHolder/LobbyManager/Bar/MenuBar", Alerts = "LobbyManagerHolder/LobbyManager/Bar/Alerts";

	// A new account into the menu: its first login opens the tutorial game, whose first box marks
	// the first login done; the menu's Exit leaves the game for the menu.
	public static string[] Enter(string name)
	{
		return Register(name).Concat(LogIn(name)).Concat(new[] { "wait 1", "click loading/TutorialBox/Box", "click " + MenuBar + "/MenuButton", "click " + MenuBar + "/Options/ExitButton" }).ToArray();
	}

	public void Dispose()
	{
		server.Kill();
		server.Dispose();
	}

	// A program kept running, for users acting in turn: Show writes the commands and `show` twice,
	// and returns the first of the two screens.
	public sealed class Host : IDisposable
	{
		readonly Process process;

		public Host(string url)
		{
			ProcessStartInfo start = Start("Host.dll", "");
			start.Environment["GAME_SERVER_URL"] = url;
			process = Process.Start(start);
			process.ErrorDataReceived += (sender, e) => { };
			process.BeginErrorReadLine();
		}

		public string Show(params string[] commands)
		{
			foreach (string command in commands.Concat(new[] { "show", "show" })) process.StandardInput.WriteLine(command);
			string screen = null;
			while (true)
			{
				Task<string> line = process.StandardOutput.ReadLineAsync();
				if (!line.Wait(120000) || line.Result == null) throw new TimeoutException(screen);
				if (line.Result.StartsWith("[scene ") && screen != null) return screen;
				if (line.Result.StartsWith("[scene ")) screen = "";
				if (screen != null) screen += line.Result + "\n";
			}
		}

		public void Dispose()
		{
			process.StandardInput.Close();
			if (!process.WaitForExit(10000)) process.Kill();
			process.Dispose();
		}
	}
}
