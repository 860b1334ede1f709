// Plain stand-in for the Unity engine, not Unity itself: time, scenes, saved settings, input, screen and GUI.
using System.Collections.Generic;

namespace UnityEngine
{
	// time is the game time since the scene loaded, scaled by timeScale.
	public static class Time
	{
		public static float timeScale = 1, time, deltaTime;
	}

	public static class Application
	{
		// Takes effect after the current frame.
		public static void LoadLevel(string name)
		{
			Engine.loading = name;
		}
	}

	// Kept in memory for this run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() { prefs.Clear(); }

		static void Set(string key, object value)
		{
			prefs[key] = value;
			Engine.Say("PlayerPrefs saved: " + key + " = " + value);
		}
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) { return down && button == 0; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Labels.Add(text.Trim());
		}
	}

	public class GUIStyle
	{
		public FontStyle fontStyle;
		public int fontSize;
	}

	public enum FontStyle { Bold }

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
