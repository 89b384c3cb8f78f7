// Stand-in for the engine's own loop, which Unity runs and a host program drives here: the scene's
// root objects, a clock that only the host moves on, Invoke timers, and Awake, Start and Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();

		static readonly List<Timer> timers = new List<Timer>();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static double now;

		/// <summary>
		/// Takes a host-built hierarchy out of the scene, as a prefab: nothing in it wakes, starts,
		/// updates or is found until a copy of it is instantiated.
		/// </summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			roots.Remove(gameObject);
			return gameObject;
		}

		/// <summary>
		/// Runs one frame of deltaTime seconds: Start for scripts that have not started, the Invoke
		/// timers that fall due, then Update.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			now += deltaTime;
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> unstarted;
			while ((unstarted = Running().Where(b => !b.started).ToList()).Count > 0)
			{
				foreach (MonoBehaviour behaviour in unstarted.Where(b => !b.destroyed))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			Timer due;
			while ((due = timers.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).FirstOrDefault()) != null)
			{
				if (due.repeatRate > 0)
				{
					due.due += due.repeatRate;
				}
				else
				{
					timers.Remove(due);
				}
				if (due.target.destroyed)
				{
					timers.Remove(due);
					continue;
				}
				Call(due.target, due.methodName);
			}
			foreach (MonoBehaviour behaviour in Running().ToList())
			{
				if (behaviour.started && !behaviour.destroyed && behaviour.enabled)
				{
					Call(behaviour, "Update");
				}
			}
		}

		/// <summary>
		/// Destroys the whole scene and stops the clock's timers: a new launch starts from here.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject root in roots.ToList())
			{
				Object.Destroy(root);
			}
			timers.Clear();
		}

		internal static IEnumerable<Component> SceneComponents()
		{
			return roots.ToList().SelectMany(Active);
		}

		static IEnumerable<Component> Active(GameObject gameObject)
		{
			if (!gameObject.activeSelf)
			{
				return Enumerable.Empty<Component>();
			}
			return gameObject.components.ToList().Concat(gameObject.transform.Cast<Transform>().SelectMany(t => Active(t.gameObject)));
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return SceneComponents().OfType<MonoBehaviour>().Where(b => b.enabled);
		}

		/// <summary>
		/// Wakes the scripts of an object that is in the scene and active, and of its children.
		/// </summary>
		internal static void Awaken(GameObject gameObject)
		{
			GameObject root = gameObject;
			while (root.transform.parent != null)
			{
				root = root.transform.parent.gameObject;
			}
			if (!roots.Contains(root) || !gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in Active(gameObject).OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
		}

		internal static void Schedule(MonoBehaviour target, string methodName, float delay, float repeatRate)
		{
			timers.Add(new Timer { target = target, methodName = methodName, due = now + delay, repeatRate = repeatRate });
		}

		internal static void Cancel(MonoBehaviour target)
		{
			timers.RemoveAll(t => t.target == target);
		}

		internal static void Call(MonoBehaviour target, string methodName)
		{
			MethodInfo method = FindMethod(target.GetType(), methodName);
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		/// <summary>
		/// A method of that name on the type or its bases, private ones included, as Unity finds
		/// them.
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string methodName)
		{
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				for (Type current = type; method == null && current != null; current = current.BaseType)
				{
					method = current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == methodName);
				}
				methods[(type, methodName)] = method;
			}
			return method;
		}

		class Timer
		{
			public MonoBehaviour target;
			public string methodName;
			public double due;
			public float repeatRate;
		}
	}
}
