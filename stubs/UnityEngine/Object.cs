// Stand-in for UnityEngine.Object: names, Unity's null rule for destroyed objects, Instantiate,
// Destroy, DontDestroyOnLoad and the FindObjectsOfType searches over the loaded objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_destroyed;

		public virtual string name { get; set; }

		/// <summary>A destroyed object equals null and tests false, as in Unity.</summary>
		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.m_destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = !x;
			bool yNull = !y;
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return (other == null || other is Object) && this == (other as Object); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static T Instantiate<T>(T original) where T : Object
		{
			return Cloner.Clone(original, null, false, Vector3.zero, Quaternion.identity, false);
		}

		/// <summary>The copy keeps its local pose under the new parent.</summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return Cloner.Clone(original, parent, false, Vector3.zero, Quaternion.identity, true);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Cloner.Clone(original, null, true, position, rotation, false);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return Cloner.Clone(original, parent, true, position, rotation, true);
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj)
				Engine.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj)
				Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (target is Component)
				go = ((Component)target).gameObject;
			if (go)
				go.transform.root.gameObject.m_keptOnLoad = true;
		}

		/// <summary>
		/// Returns an array whose element type is exactly the given type, holding the components
		/// of that type on active scene objects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.m_components)
				{
					if (c && type.IsInstanceOfType(c))
						found.Add(c);
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
