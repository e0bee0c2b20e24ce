using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the example's scenes from a given save and drives them as the engine and a player would.
/// </summary>
public abstract class Play
{
	protected const string Native = "[AndroidJavaClass] net.prirobex.";
	protected const string Web = Native + "nendwebview.nendwebview.";
	readonly StringWriter console = new StringWriter();

	protected void LoadScene(int scene, params string[] save)
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-tests");
		if (Directory.Exists(folder))
		{
			Directory.Delete(folder, true);
		}
		Directory.CreateDirectory(folder);
		File.WriteAllLines(Path.Combine(folder, "PlayerPrefs.txt"), save);
		Host.Reset(folder);
		Console.SetOut(console);
		UnityEngine.Random.InitState(1);
		Scenes.Register();
		SceneManager.LoadScene(scene);
		Wait(0.05f);
	}

	protected void Load(params string[] save)
	{
		LoadScene(1, save);
	}

	// Waits out the title's logos and taps the title.
	protected static void StartPlay()
	{
		Wait(1.2f);
		Tap(0.0f, 0.0f);
	}

	protected static void Wait(float seconds)
	{
		for (float time = 0.0f; time < seconds; time += Time.deltaTime)
		{
			Host.Frame();
		}
	}

	// A press at world point (x, y) for a frame, and its release.
	protected static void Tap(float x, float y)
	{
		Host.Pointer(x + Screen.width / 2, y + Screen.height / 2, true);
		Host.Frame();
		Host.Pointer(x + Screen.width / 2, y + Screen.height / 2, false);
		Host.Frame();
	}

	// Seeds Random so that its next draws pass the check.
	protected static void Seed(Func<System.Random, bool> draws)
	{
		int seed = 0;
		while (!draws(new System.Random(seed)))
		{
			seed++;
		}
		UnityEngine.Random.InitState(seed);
	}

	protected static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static bool Exists(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected string[] Lines()
	{
		return console.ToString().Split(Environment.NewLine);
	}

	protected int Count(string start)
	{
		return Lines().Count(line => line.StartsWith(start));
	}
}
