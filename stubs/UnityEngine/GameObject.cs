// Stand-in for UnityEngine.GameObject: a named object with components and a transform, that may be
// set active or inactive.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf = true;

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// A new object stands at the root of the scene, as in Unity.
		/// </summary>
		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			if (inScene)
			{
				Engine.roots.Add(this);
			}
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.owner = this;
			components.Add(component);
			Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// In the order the components were added.
		/// </summary>
		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		internal void MarkDestroyed()
		{
			foreach (Transform child in transform)
			{
				child.gameObject.MarkDestroyed();
			}
			foreach (Component component in components)
			{
				if (component is MonoBehaviour behaviour && behaviour.awoken)
				{
					Engine.Call(behaviour, "OnDestroy");
				}
				component.destroyed = true;
			}
			destroyed = true;
		}
	}
}
