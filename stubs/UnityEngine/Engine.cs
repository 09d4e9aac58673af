// Part of the plain stand-in for the Unity engine: the player loop. It holds the loaded scene's objects,
// loads the scenes that the host registers by build index, and runs frames: Start once and Update for the
// scripts of active objects, then the Invoke calls that scaled game time has reached. The scripts'
// lifecycle methods are private, so they are called by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public double due;
			public MonoBehaviour target;
			public string method;
		}

		public const float FrameLength = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string name, Action build)>();
		internal static double time;
		internal static int loadedLevel = -1, pendingLevel = -1;
		internal static string loadedLevelName;

		public static bool quit { get; internal set; }

		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects; }
		}

		/// <summary>Registers the scene of a build index: its name, and the code that makes its objects.</summary>
		public static void AddScene(int index, string name, Action build)
		{
			scenes[index] = (name, build);
		}

		/// <summary>An object outside the loaded scene, as a prefab is.</summary>
		public static GameObject Asset(string name)
		{
			GameObject asset = new GameObject(name);
			objects.Remove(asset);
			return asset;
		}

		/// <summary>Replaces the scene's objects, but those kept by DontDestroyOnLoad, by the new scene's, then wakes its scripts.</summary>
		public static void LoadLevel(int index)
		{
			pendingLevel = -1;
			objects.RemoveAll(o => !o.kept);
			invocations.RemoveAll(i => !objects.Contains(i.target.gameObject));
			loadedLevel = index;
			loadedLevelName = scenes[index].name;
			Print("scene: " + loadedLevelName + " (" + index + ")");
			int first = objects.Count;
			scenes[index].build();
			foreach (MonoBehaviour script in objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (objects.Contains(script.gameObject))
				{
					Call(script, "Awake");
				}
			}
		}

		/// <summary>Runs one frame of 1/60 s.</summary>
		public static void Frame()
		{
			Time.deltaTime = FrameLength * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour script in ActiveScripts())
			{
				if (!script.started && Live(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in ActiveScripts())
			{
				if (Live(script))
				{
					Call(script, "Update");
				}
			}
			Invocation next;
			while ((next = invocations.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault()) != null)
			{
				invocations.Remove(next);
				Call(next.target, next.method);
			}
			if (pendingLevel >= 0)
			{
				LoadLevel(pendingLevel);
			}
		}

		/// <summary>The script of that class on the first active object that carries one, or null.</summary>
		public static MonoBehaviour FindScript(string className)
		{
			return ActiveScripts().FirstOrDefault(s => s.GetType().Name == className);
		}

		/// <summary>Calls a method of the object by name, private ones too; nothing if it has none of that name.</summary>
		public static void Call(object target, string method, params object[] arguments)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		/// <summary>Writes what a player sees or hears.</summary>
		public static void Print(string line)
		{
			Console.WriteLine(line);
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour script)
		{
			return script.gameObject.activeSelf && objects.Contains(script.gameObject);
		}
	}
}
