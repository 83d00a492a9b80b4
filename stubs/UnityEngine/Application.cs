// Stand-in for the Unity engine's Application, Time, Screen and PlayerPrefs: a level load drops every root
// object not kept by DontDestroyOnLoad, Quit is recorded for the host, and PlayerPrefs are kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName;
		internal static bool quitCalled;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.roots.RemoveAll(root => !root.keptOnLoad);
		}

		public static void Quit()
		{
			quitCalled = true;
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1080;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}
}
