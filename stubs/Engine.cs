// Stand-in for the Unity engine's loop, clock, input, screen, saved values and web-player page,
// not the real engine: what the scripts call, plus the members marked "host".
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Host: the running scene and the frame.
	public static class Engine
	{
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
		// Builds scene n into the emptied scene.
		public static Action<int> builder;

		// Empties the scene, keeping statics, and builds scene n.
		public static void Load(int n)
		{
			objects.Clear();
			destroys.Clear();
			Application.loadedLevel = n;
			builder(n);
		}

		// One frame, with key pressed in it.
		public static void Frame(string key = null)
		{
			Input.key = key;
			Each(Awake);
			Each(c =>
			{
				if (!c.started)
				{
					c.started = true;
					Call(c, "Start");
				}
			});
			Each(c => Call(c, "Update"));
			Each(c => c.Resume());
			Input.key = null;
			foreach (var d in destroys.ToArray())
				if (Time.time >= d.due)
				{
					destroys.Remove(d);
					objects.Remove(d.obj);
				}
			if (Application.next >= 0)
			{
				int n = Application.next;
				Application.next = -1;
				Load(n);
			}
			Time.now += Time.deltaTime;
		}

		static void Each(Action<Component> action)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (o.activeSelf)
						action(c);
		}

		internal static void Awake(Component c)
		{
			if (!c.awake)
			{
				c.awake = true;
				Call(c, "Awake");
			}
		}

		internal static void Call(Component c, string method, object arg = null)
		{
			MethodInfo m = c.GetType().GetMethod(method);
			if (m != null)
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1;
		public static float time => (float)now;
		public static float deltaTime => Engine.step * timeScale;
	}

	public enum KeyCode { Escape }

	// A key is down for the one frame in which the host presses it.
	public static class Input
	{
		internal static string key;

		public static bool GetKeyDown(string name) => name == key;

		public static bool GetKeyDown(KeyCode code) => code.ToString().ToLower() == key;
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	// Kept in memory; an unset key reads 0.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		// Host: a new player's machine.
		public static void DeleteAll() => values.Clear();
	}

	public enum RuntimePlatform { WindowsWebPlayer, Android }

	// The web player: the hosting page is asked through ExternalCall and ExternalEval, printed here.
	public static class Application
	{
		internal static int next = -1;

		public static RuntimePlatform platform => RuntimePlatform.WindowsWebPlayer;
		public static int loadedLevel { get; internal set; }

		// The scene is emptied at the end of the frame and the host builds scene index.
		public static void LoadLevel(int index) => next = index;

		public static void ExternalCall(string functionName, params object[] args) =>
			Console.WriteLine("page: " + functionName + "(" + string.Join(", ", args) + ")");

		public static void ExternalEval(string script) => Console.WriteLine("page: " + script);
	}
}
