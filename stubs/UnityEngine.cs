// Stand-in for the Unity engine, which is not on this machine: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Sleeps, then calls synchronously; Unity returns at once and calls later.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Thread.Sleep(TimeSpan.FromSeconds(time));
			SendMessage(methodName);
		}

		public void SendMessage(string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "Main Menu";

		/// <summary>
		/// Only logs; unlike Unity, no scene loads and loadedLevel stays unchanged.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Debug.Log("Loading level " + index);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}
