/*
 * Stand-in for the rest of the Unity API that the scripts use: Time, Input and Touch, PlayerPrefs,
 * Application, Debug, Camera, AudioSource and AudioClip, and the AddComponentMenu attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A fixed 50 frames a second; scaled time stops at timeScale 0.</summary>
	public static class Time
	{
		internal static double now;

		public static float timeScale { get; set; } = 1;
		public static float deltaTime => 0.02f * timeScale;

		internal static void Reset() { now = 0; timeScale = 1; }
		internal static void Advance() => now += 0.02 * timeScale;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	/// <summary>The host's one touch, in screen pixels with y counted from the bottom, and the back key.</summary>
	public static class Input
	{
		static Touch touch;
		static bool escape;
		internal static Vector2 guiPoint, pressPoint;
		internal static bool held;
		internal static List<EventType> guiEvents = new List<EventType>();

		public static int touchCount { get; private set; }
		public static Touch GetTouch(int index) => touch;
		public static bool GetMouseButton(int button) => held;
		public static bool GetKeyDown(KeyCode key) => escape;

		/// <summary>Sets this frame's touch (a point from the top left) and the GUI events it gives.</summary>
		internal static void Set(TouchPhase? phase, Vector2 point, bool escapeDown)
		{
			escape = escapeDown;
			touchCount = phase == null ? 0 : 1;
			guiEvents = new List<EventType>();
			if (phase == null) { held = false; return; }
			touch = new Touch { phase = phase.Value, position = new Vector2(point.x, Screen.height - point.y) };
			guiPoint = point;
			held = phase != TouchPhase.Ended;
			if (phase == TouchPhase.Began) { pressPoint = point; guiEvents.Add(EventType.MouseDown); }
			if (phase == TouchPhase.Moved) guiEvents.Add(EventType.MouseDrag);
			if (phase == TouchPhase.Ended) guiEvents.Add(EventType.MouseUp);
		}
	}

	/// <summary>Ints kept across runs in a file of "key=value" lines; with no file they live in memory only.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>Where the ints are kept; the host and each test choose their own store.</summary>
		public static string path
		{
			get => file;
			set
			{
				file = value;
				values.Clear();
				if (file != null && File.Exists(file))
					foreach (string[] kv in File.ReadAllLines(file).Select(l => l.Split('=')).Where(kv => kv.Length == 2))
						values[kv[0]] = int.Parse(kv[1]);
			}
		}

		public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool isEditor => false;

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void Quit()
		{
			Engine.Print("Application.Quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) => Engine.Print("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("Debug.Log " + message);
	}

	public class Camera : Behaviour
	{
		/// <summary>The Camera on the active "Main Camera" object.</summary>
		public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>Prints each sound that it plays or stops, by the clip's name.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop { get; set; }
		public AudioClip clip { get; set; }

		public void Play() => Engine.Print($"{name}: play {clip?.name}{(loop ? " (loop)" : "")}");

		public void Stop() => Engine.Print($"{name}: stop {clip?.name}");

		public void PlayOneShot(AudioClip oneShot) => Engine.Print($"{name}: play once {oneShot?.name}");
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
