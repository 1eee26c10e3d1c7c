// Stand-in for Unity's runtime services: Time, PlayerPrefs (in memory), scenes, Input, Screen,
// Debug and Resources.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time => (float)Engine.Now;
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0f;
		public static string GetString(string key) => Values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void SetFloat(string key, float value) => Values[key] = value;
		public static void SetString(string key, string value) => Values[key] = value;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() => Values.Clear();
	}

	public sealed class AsyncOperation
	{
		internal string scene;
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.SceneName;
		public static int loadedLevel => Engine.SceneIndex(Engine.SceneName);
		public static void LoadLevel(string name) => Engine.LoadScene(name);
		public static void LoadLevel(int index) => Engine.LoadScene(Engine.SceneNames[index]);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { scene = name };
			Engine.Loads.Add(op);
			return op;
		}
		/// <summary>
		/// Only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Engine.Print("OpenURL " + url);
	}

	namespace SceneManagement
	{
		public struct Scene
		{
			public string name { get; internal set; }
		}

		public static class SceneManager
		{
			public static void LoadScene(string name) => Engine.LoadScene(name);
			public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, while Unity reports the real screen or window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
		/// <summary>
		/// Draws nothing here, while Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Resources
	{
		/// <summary>No assets ship here: every load is a new blank object of that name.</summary>
		public static Object Load(string path) => new GameObject(path, true);
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Holds what the host set for the current frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		internal static bool MouseDown, MouseHeld, MouseUp;
		internal static GameObject UnderMouse;
		internal static readonly List<Touch> TouchList = new List<Touch>();
		public static Vector3 mousePosition { get; internal set; }

		internal static void Clear()
		{
			Keys.Clear(); TouchList.Clear();
			MouseDown = MouseHeld = MouseUp = false;
			UnderMouse = null;
		}

		public static bool GetKey(KeyCode key) => Keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Keys.Contains(key);
		/// <summary>
		/// Only button 0 can be pressed in this stub and other buttons always read false, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && (MouseDown || MouseHeld);
		public static bool GetMouseButtonDown(int button) => button == 0 && MouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && MouseUp;
		public static int touchCount => TouchList.Count;
		public static Touch GetTouch(int index) => TouchList[index];
		public static Touch[] touches => TouchList.ToArray();
	}
}
