// Stand-in for the Unity engine's object model (UnityEngine.Object, Component, Behaviour, MonoBehaviour):
// only the members the game's scripts and the host call. The host does the engine's part of calling
// Awake, Start, Update and the Invokes that fall due.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad(Object target)
		{
			Component component = target as Component;
			GameObject gameObject = component != null ? component.gameObject : (GameObject)target;
			gameObject.keptOnLoad = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Invokes not yet run: the behaviour, the method's name and the time it falls due.
		internal static readonly List<(MonoBehaviour target, string method, float due)> pending = new List<(MonoBehaviour, string, float)>();

		public void Invoke(string methodName, float time)
		{
			pending.Add((this, methodName, Time.time + time));
		}
	}
}
