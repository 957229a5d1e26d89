// Stand-in for the Unity engine (not the engine itself): the application, time, screen, log and
// saved settings. Scenes load through the engine's loop (Engine.cs); addresses and quitting are
// printed, never opened or done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;

		/// <summary>Takes effect at the start of the next frame; the name's case does not matter.</summary>
		public static void LoadLevel (string name) { Engine.pending = name; }

		public static void OpenURL (string url) { Console.WriteLine("[open] " + url); }

		public static void Quit () { Console.WriteLine("[quit] the game asks to quit"); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in a small text file, one "key TAB value" a line; PLAYERPREFS names it.</summary>
	public static class PlayerPrefs
	{
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, int> Read ()
		{
			if (!File.Exists(path)) return new Dictionary<string, int>();
			return File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt (string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>Counted in game time, so it does not run out while timeScale is 0.</summary>
	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
