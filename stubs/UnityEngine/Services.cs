// Stand-in for the Unity engine (not Unity itself): time, input, saved preferences, logging and the
// application calls, driven by the start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static float delta, scaledTime, realTime;
		public static float timeScale = 1;
		public static float deltaTime { get { return delta; } }
		public static float time { get { return scaledTime; } }
		public static float realtimeSinceStartup { get { return realTime; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool held, upThisFrame, escapeThisFrame;
		public static Vector3 acceleration;
		/// <summary>
		/// Only button 0 is ever reported, unlike Unity, which also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upThisFrame; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escapeThisFrame; }
	}

	public static class Debug
	{
		/// <summary>
		/// Log text goes to standard error, unlike Unity, which writes it to its own console and
		/// log.
		/// </summary>
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void LoadLevel(int index) { Engine.pendingLoad = true; }
	}

	public enum TouchScreenKeyboardType { Default }

	public class TouchScreenKeyboard
	{
		public string text = "";
		public bool active;
		public bool wasCanceled;

		/// <summary>
		/// Only the text is used, and the keyboard type, autocorrection, multiline, secure, alert
		/// and placeholder arguments are ignored, unlike Unity, which passes them to the device
		/// keyboard.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			Engine.keyboard = new TouchScreenKeyboard { text = text, active = true };
			return Engine.keyboard;
		}
	}

	// Kept in a file (Engine.PrefsPath), one "kind<TAB>key<TAB>value" a line, so a second start
	// remembers them.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		internal static bool dirty;

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		static void Set(string key, object value) { values[key] = value; dirty = true; }

		internal static void Load(string path)
		{
			values.Clear();
			dirty = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Uri.UnescapeDataString(p[1]);
				if (p[0] == "i") values[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[key] = Uri.UnescapeDataString(p[2]);
			}
		}

		internal static void Save(string path)
		{
			if (!dirty || path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string key = Uri.EscapeDataString(kv.Key);
				if (kv.Value is int) lines.Add("i\t" + key + "\t" + ((int)kv.Value).ToString(CultureInfo.InvariantCulture));
				else if (kv.Value is float) lines.Add("f\t" + key + "\t" + ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture));
				else lines.Add("s\t" + key + "\t" + Uri.EscapeDataString((string)kv.Value));
			}
			File.WriteAllLines(path, lines);
			dirty = false;
		}
	}
}
