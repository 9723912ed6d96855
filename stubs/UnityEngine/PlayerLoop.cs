// A stand-in for the Unity engine: the loop that calls each behaviour's messages by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class PlayerLoop
	{
		internal const float FrameTime = 0.02f;
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		/// <summary>An empty engine, as at the start of the player.</summary>
		internal static void Reset()
		{
			GameObject.scene.Clear();
			Resources.prefabs.Clear();
			Input.touches.Clear();
			AudioSource.started.Clear();
			Animation.started.Clear();
			started.Clear();
			Time.unscaledTime = 0;
			Time.timeScale = 1;
			Screen.resolution = new Resolution { width = 480, height = 800 };
		}

		/// <summary>Calls the parameterless method of that name, private ones too, if the behaviour has it.</summary>
		internal static void Send(object target, string message)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), message);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = key.Key.GetMethod(message,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				foreach (Component c in o.components)
				{
					if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
				}
			}
			return all;
		}

		private static bool Live(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.active && GameObject.scene.Contains(b.gameObject);
		}

		/// <summary>Once the scene is built: every behaviour's Awake, then OnEnable if it is enabled.</summary>
		internal static void Awake()
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				Send(b, "Awake");
				if (b.enabled) Send(b, "OnEnable");
			}
		}

		/// <summary>
		/// One frame: Start where it is due; FixedUpdate and then the physics while time runs;
		/// Update; OnGUI. The touches of the frame are then gone.
		/// </summary>
		internal static void Frame(Action physics)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (Live(b) && started.Add(b)) Send(b, "Start");
			}
			if (Time.timeScale > 0)
			{
				SendAll("FixedUpdate");
				physics();
			}
			SendAll("Update");
			SendAll("OnGUI");
			Time.unscaledTime += FrameTime;
			Input.touches.Clear();
		}

		/// <summary>A message to the enabled behaviours of active objects.</summary>
		internal static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (Live(b)) Send(b, message);
			}
		}
	}
}
