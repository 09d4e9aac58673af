// Part of the plain stand-in for the Unity engine: GuiManager imports this namespace and uses none of it,
// so it holds one empty type that lets the import resolve.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}
