using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's state is static, as in the player: each test is a new run of the game, its static
/// state set back as at a start of the player, on a PlayerPrefs file of its own.
/// </summary>
public static class Run
{
	private static readonly List<KeyValuePair<FieldInfo, object>> initial = new List<KeyValuePair<FieldInfo, object>>();

	/// <summary>The game's static fields as they are before any of its code has run.</summary>
	static Run()
	{
		foreach (Type type in typeof(GameController).Assembly.GetTypes())
		{
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsLiteral && !f.IsInitOnly) initial.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
			}
		}
	}

	private static object Copy(object value)
	{
		if (value is ArrayList) return new ArrayList((ArrayList)value);
		return value is Array ? ((Array)value).Clone() : value;
	}

	private static void Reset()
	{
		foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, Copy(field.Value));
	}

	public static void NewPrefs()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE",
			Path.Combine(Path.GetTempPath(), "coinpusher-" + Guid.NewGuid().ToString("N") + ".txt"));
		Reset();
	}

	/// <summary>A new start of the player on the same PlayerPrefs file.</summary>
	public static Game Start(int width = 480, int height = 800)
	{
		Reset();
		return new Game(width, height);
	}

	/// <summary>Started, past the welcome screen, with the default coins taken off the board.</summary>
	public static Game Play()
	{
		Game game = Start();
		game.Tap("intro_continue");
		foreach (PObject o in GameController.objectlist) UnityEngine.Object.Destroy(o.monster);
		GameController.objectlist.Clear();
		return game;
	}

	/// <summary>Puts the object where the pusher would have taken it and runs a second of frames.</summary>
	public static void Fall(Game game, params PObject[] objects)
	{
		GameController.objectlist.AddRange(objects);
		game.Wait(1);
	}

	public static Vector3 PastFront(float x = -5f)
	{
		return new Vector3(x, 0.082f, 14.6f);
	}

	public static Vector3 OverSide()
	{
		return new Vector3(-9.7f, 0.082f, 8f);
	}

	public static int Count<T>()
	{
		int n = 0;
		foreach (object o in GameController.objectlist) if (o is T) n++;
		return n;
	}
}
