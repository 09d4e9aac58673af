// The console player: plays the Unity player's part for the game. It loads the build's first scene,
// then turns typed commands, one a line, into button presses, trigger contacts and passing time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>Loads the build's first scene and shows its first frame, before any input.</summary>
	public static void Start()
	{
		Scenes.Register();
		Engine.LoadLevel(1);
		Engine.Frame();
	}

	/// <summary>
	/// Runs one command: "click Script method [argument]", "enter Script tag", "wait seconds" or "show".
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length >= 3 && words[0] == "click")
		{
			Click(words[1], words[2], words.Length > 3 ? words[3] : null);
		}
		else if (words.Length == 3 && words[0] == "enter")
		{
			Enter(words[1], words[2]);
		}
		else if (words.Length == 2 && words[0] == "wait")
		{
			for (int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameLength); frames > 0; frames--)
			{
				Engine.Frame();
			}
		}
		else if (words.Length == 1 && words[0] == "show")
		{
			Show();
		}
		else if (words.Length > 0)
		{
			Console.WriteLine("commands: click Script method [argument] | enter Script tag | wait seconds | show");
		}
	}

	/// <summary>A button press: calls the public method of the active script, with the argument where it takes one.</summary>
	static void Click(string script, string method, string argument)
	{
		MonoBehaviour target = Engine.FindScript(script);
		MethodInfo handler = target?.GetType().GetMethod(method);
		if (handler == null)
		{
			Console.WriteLine("no active " + script + " with a button handler " + method);
			return;
		}
		handler.Invoke(target, BindingFlags.DoNotWrapExceptions, null, handler.GetParameters().Length == 1 ? new object[] { argument } : null, null);
	}

	/// <summary>A collider with that tag enters the trigger of the first active object that carries the script.</summary>
	static void Enter(string script, string tag)
	{
		MonoBehaviour target = Engine.FindScript(script);
		if (target == null)
		{
			Console.WriteLine("no active " + script);
			return;
		}
		GameObject other = Engine.Asset(tag);
		other.tag = tag;
		Engine.Call(target, "OnTriggerEnter", other.AddComponent<Collider>());
	}

	static void Show()
	{
		Console.WriteLine("active: " + string.Join(", ", Engine.Objects.Where(o => o.activeSelf).Select(o => o.name)));
		foreach (GameObject shown in Engine.Objects.Where(o => o.activeSelf))
		{
			Text text = shown.GetComponent<Text>();
			if (text != null)
			{
				Console.WriteLine(shown.name + ": " + text.text);
			}
			Toggle toggle = shown.GetComponent<Toggle>();
			if (toggle != null && toggle.isOn)
			{
				Console.WriteLine(shown.name + ": on");
			}
		}
	}
}
