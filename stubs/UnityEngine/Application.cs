// Part of the plain stand-in for the Unity engine: the application, game time and the screen.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel
		{
			get { return Engine.loadedLevel; }
		}

		public static string loadedLevelName
		{
			get { return Engine.loadedLevelName; }
		}

		/// <summary>The scene of that build index replaces the loaded one at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open page: " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>The last frame's length in scaled game time.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}
}
