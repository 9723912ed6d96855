// A stand-in for the Unity engine: logging, saved preferences, resources, screen, time, input and
// the Android player activity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	/// <summary>Writes to standard error, so that standard output stays the screen.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("ERROR: " + message);
		}
	}

	/// <summary>
	/// Kept in a plain text file, a line a key: key, type, value, split by tabs. The file is the one
	/// that the PLAYERPREFS_FILE environment variable names, else PlayerPrefs.txt in the working
	/// directory; it is read again whenever that setting names another file.
	/// </summary>
	public static class PlayerPrefs
	{
		private static string loadedPath;
		private static readonly Dictionary<string, string[]> values = new Dictionary<string, string[]>();

		private static Dictionary<string, string[]> Values()
		{
			string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			if (string.IsNullOrEmpty(path)) path = "PlayerPrefs.txt";
			if (path != loadedPath)
			{
				loadedPath = path;
				values.Clear();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] parts = line.Split('\t');
						if (parts.Length == 3) values[parts[0]] = new[] { parts[1], parts[2] };
					}
				}
			}
			return values;
		}

		private static string Get(string key, string type)
		{
			string[] entry;
			return Values().TryGetValue(key, out entry) && entry[0] == type ? entry[1] : null;
		}

		private static void Set(string key, string type, string value)
		{
			Values()[key] = new[] { type, value };
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string[]> pair in values)
			{
				lines.Add(pair.Key + "\t" + pair.Value[0] + "\t" + pair.Value[1]);
			}
			File.WriteAllLines(loadedPath, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value = Get(key, "int");
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key)
		{
			string value = Get(key, "float");
			return value == null ? 0f : float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, "string") ?? defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, "string", value.Replace('\t', ' ').Replace('\n', ' '));
		}
	}

	/// <summary>Prefabs are registered by path as the scene is built.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		/// <summary>Null for a path that holds nothing, as in Unity.</summary>
		public static Object Load(string path)
		{
			Object prefab;
			return prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		internal static Resolution resolution = new Resolution { width = 480, height = 800 };

		public static Resolution currentResolution { get { return resolution; } }
	}

	public static class Time
	{
		/// <summary>Seconds of the loop, at 0.02 a frame whatever the time scale.</summary>
		internal static float unscaledTime;

		public static float timeScale { get; set; } = 1;

		public static float deltaTime { get { return PlayerLoop.FrameTime * timeScale; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Touches are set by the host for one frame; position is in pixels from the bottom left.</summary>
	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return false;
		}
	}

	/// <summary>A plain stand-in for the Android player activity: a call is only recorded.</summary>
	public class AndroidJavaObject
	{
		internal static string lastCall;
		internal static int calls;

		public void Call(string methodName)
		{
			lastCall = methodName;
			calls++;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
		{
			return new T();
		}
	}
}
