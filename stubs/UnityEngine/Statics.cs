// Stand-in for Unity's UnityEngine (Unity is not on this machine and is not rebuilt): input, time,
// randomness, the screen, the console, the save and the device. Host sets what the device would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool button;
		internal static bool previous;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.button && !previous;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Input.button;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1.0f / 30.0f; } }
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return min < max ? random.Next(min, max) : min;
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Screen
	{
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	// Saved as KEY=VALUE lines in the file that Host names, written on every change.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs = new Dictionary<string, int>();
		static string path;

		internal static void Load(string file)
		{
			path = file;
			prefs = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1])) : new Dictionary<string, int>();
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; internal set; }

		public static void LoadLevelAsync(int index)
		{
			Host.loadScene = index;
		}

		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
		}
	}

	// There is no device: a call is written to the console, unless it repeats the class's last one.
	public class AndroidJavaClass : IDisposable
	{
		internal static Dictionary<string, string> lastCall = new Dictionary<string, string>();
		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args) + ")";
			if (!lastCall.TryGetValue(className, out string last) || last != call)
			{
				lastCall[className] = call;
				Debug.Log("[AndroidJavaClass] " + className + "." + call);
			}
		}

		public void Dispose()
		{
		}
	}
}
