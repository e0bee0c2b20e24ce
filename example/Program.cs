/*
 * Each line is split on spaces into at most four words, so the fourth word of send keeps its inner
 * spaces. The loop stops on quit or at end of input, and Host.Quit runs in both cases.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part that Unity would do: loads scene 0, then runs frames on typed commands
/// (README.md lists them). The save goes in the folder given, or in the system's temp folder.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.Reset(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "game-example"));
		Scenes.Register();
		SceneManager.LoadScene(0);
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && Run(line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries)))
		{
		}
		Host.Quit();
	}

	static bool Run(string[] word)
	{
		// An empty line gives no words, so it falls through to the help text.
		switch (word.Length > 0 ? word[0] : "")
		{
			case "tap":
				// A missing or non-numeric coordinate makes float.Parse or the indexing throw,
				// which ends the program.
				float x = float.Parse(word[1]);
				float y = float.Parse(word[2]);
				// A tap is a press frame followed by a release frame at the same point, so scripts
				// see down and up on separate frames.
				Host.Pointer(x, y, true);
				Host.Frame();
				Host.Pointer(x, y, false);
				Host.Frame();
				break;
			case "wait":
				// Runs frames until the summed frame times pass the given seconds, and the 0.001
				// slack keeps float rounding from dropping the last frame. With a deltaTime of
				// 0.02, wait 0.1 runs 5 frames.
				for (float time = Time.deltaTime; time <= float.Parse(word[1]) + 0.001f; time += Time.deltaTime)
				{
					Host.Frame();
				}
				break;
			case "send":
				GameObject obj = GameObject.Find(word[1]);
				if (obj)
				{
					// With no fourth word the message gets null, true or false is sent as a bool,
					// and any other text is sent as a string.
					obj.SendMessage(word[2], word.Length < 4 ? null : bool.TryParse(word[3], out bool flag) ? flag : word[3]);
				}
				else
				{
					Console.WriteLine("no object " + word[1]);
				}
				Host.Frame();
				break;
			case "open":
				Scenes.OpenGatya(int.Parse(word[1]));
				Host.Frame();
				break;
			case "scene":
				foreach (Transform item in UnityEngine.Object.FindObjectsOfType<Transform>())
				{
					SpriteRenderer sprite = item.GetComponent<SpriteRenderer>();
					// Without a name every Transform is listed; with one, only those whose names
					// contain it.
					if (word.Length < 2 || item.name.Contains(word[1]))
					{
						Console.WriteLine(item.name + " " + item.position + (sprite ? " " + sprite.sprite?.name + (sprite.enabled ? " alpha " + sprite.color.a : " hidden") : ""));
					}
				}
				break;
			case "pause":
				Host.Pause(true);
				break;
			case "resume":
				Host.Pause(false);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: tap X Y | wait SECONDS | send OBJECT METHOD [TEXT] | open ID | scene [NAME] | pause | resume | quit");
				break;
		}
		return true;
	}
}
