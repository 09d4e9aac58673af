// Part of the plain stand-in for the Unity engine: the UI components that the scripts use, with no drawing.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Toggle : Component
	{
		public bool isOn;
	}

	public class Image : Component
	{
		public Color color;
	}
}
