// Stand-in for the Unity engine's scene graph (UnityEngine.GameObject and Transform): the scene is the list
// of root objects; only the members the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			roots.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		/// <summary>
		/// Finds a root object by name and walks "A/B/C" down its children; an inactive object is not found.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			GameObject root = roots.FirstOrDefault(r => r.name == path[0]);
			Transform found = root == null ? null : root.transform;
			for(int i = 1; i < path.Length && found != null; i++)
				found = found.FindChild(path[i]);

			if(found == null || !found.gameObject.activeInHierarchy)
				return null;
			return found.gameObject;
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if(parentTransform == null)
					GameObject.roots.Remove(gameObject);
				else
					parentTransform.children.Remove(this);

				parentTransform = value;
				if(value == null)
					GameObject.roots.Add(gameObject);
				else
					value.children.Add(this);
			}
		}

		/// <summary>
		/// The direct child of that name, active or not.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.gameObject.name == name);
		}
	}
}
