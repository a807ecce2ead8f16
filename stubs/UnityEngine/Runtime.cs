// Stand-in for the Unity engine: Time, Input, Application, Resources, PlayerPrefs, Debug, Screen and
// SceneManager. Time is simulated (a fixed step a frame); input is the state the host sets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		/// <summary>
		/// Every frame lasts Engine.FrameTime here, so deltaTime is fixed, unlike Unity, where it
		/// is the measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
		/// <summary>
		/// The simulated clock stands in for wall-clock time, so this only moves when a frame runs.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; private set; }
		internal static void Reset() { time = unscaledTime = 0f; frameCount = 0; timeScale = 1f; }
		internal static void Advance() { time += deltaTime; unscaledTime += Engine.FrameTime; frameCount++; }
	}

	public enum KeyCode { None, Tab, Return, Escape, Space, LeftShift, RightShift, C, X, Z, Mouse0, Mouse1 }

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }
		public static float GetAxis(string axis) { float v; return axes.TryGetValue(axis, out v) ? v : 0f; }

		// Set by the host for the next frame; presses and releases last one frame.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}
		public static void SetMouseButton(int button, bool pressed)
		{
			if (pressed && !mouseHeld[button]) mouseDown[button] = true;
			if (!pressed && mouseHeld[button]) mouseUp[button] = true;
			mouseHeld[button] = pressed;
		}
		public static void SetAxis(string axis, float value) { axes[axis] = value; }
		internal static void EndFrame()
		{
			down.Clear(); up.Clear();
			mouseDown = new bool[3]; mouseUp = new bool[3];
			axes.Clear();
		}
		internal static void Reset()
		{
			held.Clear(); EndFrame();
			mouseHeld = new bool[3];
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed here, whatever the display.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Application
	{
		public static string dataPath = ".";
		public static string loadedLevelName { get { return Engine.ActiveScene; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	namespace SceneManagement
	{
		public struct Scene
		{
			public string name;
		}

		public static class SceneManager
		{
			public static void LoadScene(string name) { Engine.RequestLoad(name); }
			public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveScene }; }
		}
	}

	public static class Resources
	{
		static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static Dictionary<string, List<Object>> folders = new Dictionary<string, List<Object>>();

		internal static void Reset() { prefabs.Clear(); loaded.Clear(); folders.Clear(); }

		// The host registers what the game instantiates and what LoadAll finds in a folder.
		public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }
		public static void RegisterFolder(string folder, params Object[] assets) { folders[folder] = assets.ToList(); }

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			Object asset;
			if (loaded.TryGetValue(path + ":" + type.Name, out asset)) return asset;
			Func<GameObject> build;
			// A path with no registered prefab gives a new empty GameObject here, unlike Unity,
			// which returns null for a missing asset.
			if (type == typeof(GameObject) && prefabs.TryGetValue(path, out build)) asset = Engine.BuildAsset(build);
			else if (type == typeof(GameObject)) asset = Engine.BuildAsset(() => new GameObject(path));
			else asset = Placeholder(type, path);
			return loaded[path + ":" + type.Name] = asset;
		}
		public static T[] LoadAll<T>(string folder) where T : Object
		{
			List<Object> assets;
			return folders.TryGetValue(folder, out assets) ? assets.OfType<T>().ToArray() : new T[0];
		}

		// Missing art is a blank placeholder of the asked type, named after its path.
		public static Object Placeholder(Type type, string name)
		{
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
		/// <summary>
		/// Save writes nothing; values live only in memory and Engine.Reset clears them, unlike
		/// Unity, which keeps them on disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
		public static void LogException(Exception e) { Console.Error.WriteLine(e); }
	}
}
