/*
 * Stand-in for the Unity engine, not Unity itself: the static services the scripts call. The host
 * sets the screen, the level list, the Resources and the input; PlayerPrefs keeps its strings in a
 * file in the working folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float timeScale = 1;

		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen
	{
		public static int width, height;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string[] levelNames = new string[0];
		public static bool hasQuit;

		public static void LoadLevel(int index) { Engine.levelToLoad = index; }

		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(levelNames, name)); }

		public static void Quit()
		{
			Console.WriteLine("quit");
			hasQuit = true;
		}
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>
		/// No virtual buttons are set up here, so none is ever down.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return false; }
	}

	public static class Physics2D
	{
		/// <summary>
		/// The first box collider whose 1 x 1 box, times its object's scale, holds the point.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (GameObject gameObject in Engine.scene)
			{
				BoxCollider2D box = gameObject.GetComponent<BoxCollider2D>();
				Transform transform = gameObject.transform;
				if (box != null && Math.Abs(point.x - transform.position.x) <= Math.Abs(transform.localScale.x) / 2
					&& Math.Abs(point.y - transform.position.y) <= Math.Abs(transform.localScale.y) / 2) return box;
			}
			return null;
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The host hands an asset in; a GameObject becomes a prefab, outside the scene.
		/// </summary>
		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			Engine.scene.Remove(asset as GameObject);
		}

		public static Object Load(string path)
		{
			Object asset;
			assets.TryGetValue(path, out asset);
			return asset;
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		public static string GetString(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in prefs) lines.Add(pref.Key + "\t" + pref.Value);
			File.WriteAllLines(file, lines);
		}

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (!File.Exists(file)) return prefs;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] pair = line.Split('\t');
				prefs[pair[0]] = pair[1];
			}
			return prefs;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}
}
