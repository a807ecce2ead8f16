// The start: plays Unity's part for the game scripts. It registers the scenes and prefabs, loads
// "Login" and runs the frame loop, reading one command a line from standard input (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class Program
{
	static GameObject hovered;

	public static void Main(string[] args)
	{
		Start(Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8080/");
		string line;
		System.Diagnostics.Stopwatch sinceLast = System.Diagnostics.Stopwatch.StartNew();
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
			// Unity runs frames all the time: first those of the real time since the last command.
			for (double t = sinceLast.Elapsed.TotalSeconds; t >= Engine.FrameTime; t -= Engine.FrameTime) Frame();
			try { Execute(line.Trim()); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			RunUntilIdle();
			sinceLast.Restart();
		}
	}

	internal static void Start(string serverUrl)
	{
		GameServerConfig.URLtoServer = serverUrl;
		hovered = null;
		Engine.Reset();
		Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
		Scenes.Register();
		Prefabs.Register();
		Engine.LoadScene("Login");
		RunUntilIdle();
	}

	// Runs frames until every request under way has answered and three frames have passed with
	// none, so that what the answers started (a scene's Start, the next request) has settled.
	internal static void RunUntilIdle()
	{
		for (int frame = 0, idle = 0; idle < 3 && frame < 10000; frame++)
		{
			Frame();
			idle = Engine.PendingRequests == 0 ? idle + 1 : 0;
		}
	}

	static void Frame()
	{
		if (hovered != null) Engine.Send(hovered, "OnMouseOver");
		Engine.Frame();
	}

	internal static void Execute(string line)
	{
		string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "type":
				Find(words[1]).GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
				break;
			case "click":
				Click(Find(words[1]));
				break;
			case "hover":
				Hover(Find(words[1]));
				break;
			case "rclick":
				Press(1);
				break;
			case "drag":
				// The right button goes down, then Press holds it through the move's frame and lets go.
				Input.SetMouseButton(1, true);
				Frame();
				Input.mousePosition += new Vector3(int.Parse(words[1]), int.Parse(words[2]));
				Press(1);
				break;
			case "wheel":
				for (int notches = int.Parse(words[1]), i = 0; i < Math.Abs(notches); i++)
				{
					Input.SetAxis("Mouse ScrollWheel", Math.Sign(notches) * 0.1f);
					Frame();
				}
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1], true);
				Input.SetKey(key, true);
				Frame();
				Input.SetKey(key, false);
				break;
			case "wait":
				float seconds = float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
				for (float t = 0; t < seconds; t += Engine.FrameTime) Frame();
				break;
			case "show":
				Show();
				break;
			case "load":
				Application.LoadLevel(words[1]);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	// A name, or a path of names and child indices such as "Canvas/3/1", of an active object.
	static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		GameObject go = GameObject.Find(parts[0]);
		if (go == null) throw new ArgumentException("no active object " + parts[0]);
		foreach (string part in parts.Skip(1))
		{
			int index;
			Transform child = int.TryParse(part, out index) ? go.transform.GetChild(index) : go.transform.Find(part);
			if (child == null) throw new ArgumentException("no child " + part + " under " + go.name);
			go = child.gameObject;
		}
		return go;
	}

	// A Button's onClick as the EventSystem gives it, else the mouse messages of a left click.
	static void Click(GameObject go)
	{
		if (!go.activeInHierarchy) throw new ArgumentException(go.name + " is not shown");
		Button button = go.GetComponent<Button>();
		if (button != null)
		{
			if (button.interactable && button.enabled) button.onClick.Invoke();
			return;
		}
		Hover(go);
		Input.SetMouseButton(0, true);
		Engine.Send(go, "OnMouseDown");
		Frame();
		Input.SetMouseButton(0, false);
		Engine.Send(go, "OnMouseUp");
		Engine.Send(go, "OnMouseUpAsButton");
		Frame();
	}

	static void Hover(GameObject go)
	{
		if (hovered == go) return;
		if (hovered != null) Engine.Send(hovered, "OnMouseExit");
		hovered = go;
		Camera camera = Camera.main;
		if (camera != null) Input.mousePosition = camera.WorldToScreenPoint(go.transform.position);
		Engine.Send(go, "OnMouseEnter");
	}

	static void Press(int button)
	{
		Input.SetMouseButton(button, true);
		Frame();
		Input.SetMouseButton(button, false);
		Frame();
	}

	// The screen: the camera, then the path and text of every active Text and InputField.
	static void Show()
	{
		Console.WriteLine("[scene " + Engine.ActiveScene + "]");
		if (Camera.main != null) Console.WriteLine("[camera " + Camera.main.transform.position + " size " + Camera.main.orthographicSize.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + "]");
		foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).ToList())
			foreach (Text text in root.GetComponentsInChildren<Text>())
				Print(text.transform, text.text);
		foreach (InputField field in UnityEngine.Object.FindObjectsOfType<InputField>())
			Print(field.transform, field.text);
	}

	static void Print(Transform t, string text)
	{
		if (string.IsNullOrEmpty(text)) return;
		string path = t.name;
		for (Transform p = t.parent; p != null; p = p.parent) path = p.name + "/" + path;
		Console.WriteLine(path + ": " + text.Replace("\n", "\\n"));
	}
}
