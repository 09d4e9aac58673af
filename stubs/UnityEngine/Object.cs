// Part of the plain stand-in for the Unity engine: the base of everything that lives in a scene.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>A copy of a GameObject, placed in the loaded scene at the given position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object target)
		{
			Engine.objects.Remove((GameObject)target);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}
}
