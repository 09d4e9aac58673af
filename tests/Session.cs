using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the console player, on no saved keys, as on a first run.
/// </summary>
public abstract class Session
{
	protected Session()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Screen.sleepTimeout = 0;
		LevelComplete.ALevelCom = false;
		TheCpu.NextLevel = false;
		WaterFailed.LevelFails = false;
		wingsDamaged.LevelfailedHit = false;
	}

	/// <summary>Starts the game, then runs the commands; returns what the player printed.</summary>
	protected static string Open(params string[] commands)
	{
		return Capture(Player.Start) + Play(commands);
	}

	protected static string Play(params string[] commands)
	{
		return Capture(() => Array.ForEach(commands, Player.Run));
	}

	protected static string StartLevel(int level)
	{
		return Open("click GuiManager levelmanager Level" + level, "wait 4.1");
	}

	protected static string PassCheckpoints(int count)
	{
		return Play(Enumerable.Repeat("enter Checkpoint Player", count).Append("wait 3.5").ToArray());
	}

	protected static bool Active(string name)
	{
		return Find(name).activeSelf;
	}

	/// <summary>The indices of a row's objects that are shown, such as "1 7" for panel[1] and panel[7].</summary>
	protected static string Shown(string row)
	{
		return string.Join(" ", Engine.Objects.Where(o => o.activeSelf && o.name.StartsWith(row + "[")).Select(o => o.name.Substring(row.Length + 1).TrimEnd(']')));
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	protected static int Saved(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	protected static int Count(string output, string line)
	{
		return output.Split('\n').Count(l => l == line);
	}

	protected static GameObject Find(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	static string Capture(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
