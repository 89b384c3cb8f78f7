// Stand-in for UnityEngine.Component: a part of a GameObject, reaching its object, its transform,
// its sibling components, and the methods of the objects above it by name.
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return owner.GetComponents<T>();
		}

		/// <summary>
		/// Calls the method of that name, private ones included, on every MonoBehaviour of this
		/// object and of each of its parents.
		/// </summary>
		public void SendMessageUpwards(string methodName, object value = null)
		{
			for (Transform current = transform; current != null; current = current.parent)
			{
				foreach (MonoBehaviour behaviour in current.GetComponents<MonoBehaviour>())
				{
					MethodInfo method = Engine.FindMethod(behaviour.GetType(), methodName);
					if (method != null)
					{
						method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
					}
				}
			}
		}
	}
}
