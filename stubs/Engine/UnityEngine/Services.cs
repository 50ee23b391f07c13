// Stand-in for Unity's application services: levels, PlayerPrefs kept in a JSON file, input from the host,
// simulated time, screen size, logging. Paths, files and the screen size come from settings (environment variables).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, PlayerPrefs here rewrites its whole JSON file on every set or delete, rather
	/// than holding changes until Save or quit.
	/// </summary>
	internal static class Settings
	{
		internal static string Get(string name, string fallback)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? fallback : value;
		}

		internal static string Home => Get("HOME", Path.GetTempPath());
	}

	public sealed class Application
	{
		public static void LoadLevel(string name) => Runtime.RequestLevel(name, false);
		public static void LoadLevelAdditive(string name) => Runtime.RequestLevel(name, true);
		public static string loadedLevelName => Runtime.loadedLevel;
		/// <summary>
		/// Only logs the address, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("[browser] open " + url);

		public static string persistentDataPath => Folder("UNITY_PERSISTENT_DATA_PATH", "data");
		public static string temporaryCachePath => Folder("UNITY_TEMPORARY_CACHE_PATH", "cache");

		static string Folder(string setting, string leaf)
		{
			string path = Settings.Get(setting, Path.Combine(Settings.Home, ".shop-app", leaf));
			Directory.CreateDirectory(path);
			return path;
		}
	}

	public sealed class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;

		static string FilePath => Settings.Get("UNITY_PLAYERPREFS", Path.Combine(Application.persistentDataPath, "playerprefs.json"));

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				// Read once a run (Reload, at the host's start, reads the file again).
				return values ??= File.Exists(FilePath)
					? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
					: new Dictionary<string, JsonElement>();
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
		public static void SetInt(string key, int value) { Values[key] = JsonSerializer.SerializeToElement(value); Save(); }
		public static void SetString(string key, string value) { Values[key] = JsonSerializer.SerializeToElement(value ?? ""); Save(); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
		}

		internal static IEnumerable<KeyValuePair<string, JsonElement>> All => Values;

		internal static void Reload() => values = null;
	}

	public sealed class Input
	{
		internal static string keyDown;

		public static bool GetKeyDown(string name) => keyDown != null && string.Equals(keyDown, name, StringComparison.OrdinalIgnoreCase);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
		/// <summary>
		/// These are fixed values, where Unity reports the real pointer position and the typed
		/// text.
		/// </summary>
		public static Vector3 mousePosition => new Vector3();
		public static string inputString => "";
	}

	public sealed class Time
	{
		public static float deltaTime => Runtime.FrameTime;
	}

	public sealed class Screen
	{
		public static int width => int.Parse(Settings.Get("SCREEN_WIDTH", "720"));
		public static int height => int.Parse(Settings.Get("SCREEN_HEIGHT", "1280"));
	}

	public sealed class Debug
	{
		public static void Log(object message) => Runtime.Write(message == null ? "Null" : message.ToString());
	}

	public class GUI
	{
		/// <summary>
		/// Nothing is drawn and it always returns false, unlike Unity, which returns true on the
		/// frame the button is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) => false;
	}
}
