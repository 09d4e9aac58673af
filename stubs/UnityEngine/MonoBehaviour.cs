// Part of the plain stand-in for the Unity engine: the base of the game's scripts.
using System;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Calls the named method of this script once scaled game time has gone on by that many seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invocations.Add(new Engine.Invocation { due = Engine.time + time, target = this, method = methodName });
		}

		/// <summary>Drops the calls of that method of this script that Invoke has scheduled.</summary>
		public void CancelInvoke(string methodName)
		{
			Engine.invocations.RemoveAll(i => i.target == this && i.method == methodName);
		}

		public static void print(object message)
		{
			Engine.Print(Convert.ToString(message));
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
