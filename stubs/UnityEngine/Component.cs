// Part of the plain stand-in for the Unity engine: components, the parts that an object carries.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider : Component
	{
	}

	/// <summary>Has no sound to play: it prints the name of its object instead.</summary>
	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.Print("sound: " + gameObject.name);
		}
	}
}
