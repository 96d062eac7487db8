/*
 * Stand-in for the Unity engine, not Unity itself: the one scene and the frame that the host runs.
 * A frame runs Start for each behaviour not yet started, then Update for all, then the due destroys
 * and the level load, then moves time on by 1/60 s times the time scale. No physics, no rendering.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Tuple<Object, float>> destroys = new List<Tuple<Object, float>>();
		internal static int levelToLoad = -1;

		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Call(behaviour, "Update", null);
			}
			foreach (Tuple<Object, float> due in destroys.ToArray())
			{
				if (due.Item2 <= Time.time)
				{
					destroys.Remove(due);
					Remove(due.Item1);
				}
			}
			if (levelToLoad >= 0)
			{
				Application.loadedLevel = levelToLoad;
				Console.WriteLine("load level " + levelToLoad);
				levelToLoad = -1;
			}
			Time.time += Time.deltaTime;
		}

		/// <summary>
		/// Calls a message by name, private or not; an exception is printed, as the engine logs it.
		/// </summary>
		internal static object Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			try
			{
				return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return null;
			}
		}

		public static string Number(float value)
		{
			return value.ToString("0.00", CultureInfo.InvariantCulture);
		}

		public static string Point(float x, float y)
		{
			return "(" + Number(x) + ", " + Number(y) + ")";
		}

		/// <summary>
		/// Empties the scene and sets the engine back as a new run finds it.
		/// </summary>
		public static void Reset()
		{
			scene.Clear();
			destroys.Clear();
			levelToLoad = -1;
			Time.time = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
			AudioListener.pause = false;
			Application.hasQuit = false;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in scene)
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
				}
			}
			return behaviours;
		}

		static void Remove(Object obj)
		{
			if (obj == null) return;
			obj.destroyed = true;
			if (obj is GameObject)
			{
				scene.Remove((GameObject)obj);
				Console.WriteLine("destroy " + obj.name);
			}
			else
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}
	}
}
