// Stand-in for UnityEngine.Object, the engine's base of every object it keeps: a destroyed object
// equals null and converts to false; objects are found, destroyed and copied here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aIsNull = ReferenceEquals(a, null) || a.destroyed;
			bool bIsNull = ReferenceEquals(b, null) || b.destroyed;
			if (aIsNull || bIsNull)
			{
				return aIsNull && bIsNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The first component of that type on an active object of the scene, or null.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			return Engine.SceneComponents().FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Unity destroys at the end of the frame, but this stub marks the object destroyed at
		/// once, and a lone component is dropped without the OnDestroy call Unity would make.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			if (obj is GameObject gameObject)
			{
				gameObject.transform.parent = null;
				Engine.roots.Remove(gameObject);
				gameObject.MarkDestroyed();
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>
		/// Copies a whole hierarchy into the scene. References that point inside the original, in
		/// fields, arrays and lists, point at the copy's own objects; the rest are shared.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			var copies = new Dictionary<Object, Object>();
			// Only a GameObject can be copied here, and a component passed in fails this cast.
			// Unity copies that component's whole object and returns the copy's component.
			GameObject copy = Copy((GameObject)(Object)original, copies);
			foreach (Object copied in copies.Values.ToList())
			{
				if (copied is Component && !(copied is Transform))
				{
					Remap(copied, copies);
				}
			}
			Engine.roots.Add(copy);
			Engine.Awaken(copy);
			return (T)(Object)copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
		{
			// The copy keeps the original's name, while Unity adds "(Clone)" to the copied root's
			// name.
			var copy = new GameObject(original.name, false);
			copy.activeSelf = original.activeSelf;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.owner = copy;
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.awoken = false;
					behaviour.started = false;
				}
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (Transform child in original.transform)
			{
				Copy(child.gameObject, copies).transform.parent = copy.transform;
			}
			return copy;
		}

		static void Remap(Object copied, Dictionary<Object, Object> copies)
		{
			for (Type type = copied.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(copied);
					if (value is Object reference && copies.TryGetValue(reference, out Object inCopy))
					{
						field.SetValue(copied, inCopy);
					}
					else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
					{
						var mapped = (Array)array.Clone();
						for (int i = 0; i < mapped.Length; i++)
						{
							mapped.SetValue(Mapped(mapped.GetValue(i), copies), i);
						}
						field.SetValue(copied, mapped);
					}
					else if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
					{
						var mapped = (IList)Activator.CreateInstance(value.GetType());
						foreach (object item in list)
						{
							mapped.Add(Mapped(item, copies));
						}
						field.SetValue(copied, mapped);
					}
				}
			}
		}

		static object Mapped(object item, Dictionary<Object, Object> copies)
		{
			return item is Object reference && copies.TryGetValue(reference, out Object inCopy) ? inCopy : item;
		}
	}
}
