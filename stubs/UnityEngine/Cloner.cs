// Stand-in for Unity's Instantiate: the whole hierarchy is copied with its components; the
// fields that Unity serializes are copied, with references to objects inside the copied
// hierarchy pointed at the copies; every other field keeps its initial value. Awake and OnEnable
// come once the whole copy is made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static T Clone<T>(T original, Transform parent, bool setPose, Vector3 position, Quaternion rotation, bool hasParent) where T : Object
		{
			GameObject source = original as GameObject;
			Component component = original as Component;
			if ((object)component != null)
				source = component.gameObject;
			if (source == null)
				throw new ArgumentException("Instantiate takes a GameObject or a Component", "original");

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}

			Transform t = copy.transform;
			if (hasParent && parent != null)
			{
				t.m_parent = parent;
				parent.m_children.Add(t);
			}
			else
			{
				t.m_localPosition = source.transform.position;
				t.m_localRotation = source.transform.rotation;
			}
			if (setPose)
			{
				t.position = position;
				t.rotation = rotation;
			}
			copy.name = source.name + "(Clone)";

			if (copy.activeInHierarchy)
				Engine.ActivationChanged(copy, false);
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, true);
			copy.tag = source.tag;
			copy.m_activeSelf = source.m_activeSelf;
			map[source] = copy;
			Transform st = source.transform;
			copy.transform.m_localPosition = st.m_localPosition;
			copy.transform.m_localRotation = st.m_localRotation;
			copy.transform.m_localScale = st.m_localScale;
			map[st] = copy.transform;
			foreach (Component c in source.m_components)
			{
				if (c is Transform || c.m_destroyed)
					continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_gameObject = copy;
				copy.m_components.Add(nc);
				map[c] = nc;
				if (nc is MonoBehaviour)
					Engine.Track((MonoBehaviour)nc);
			}
			foreach (Transform child in st.m_children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.m_parent = copy.transform;
				copy.transform.m_children.Add(childCopy.transform);
			}
			return copy;
		}

		static bool IsEngineType(Type type)
		{
			return type.Assembly == typeof(Object).Assembly;
		}

		static bool IsSerializedType(Type type)
		{
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
				return true;
			if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Quaternion) || type == typeof(Color) || type == typeof(Rect))
				return true;
			// Arrays and lists whose elements are themselves arrays or lists also pass here, since
			// the check only recurses on the element type; Unity does not serialize nested arrays
			// or lists.
			if (type.IsArray)
				return IsSerializedType(type.GetElementType());
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializedType(type.GetGenericArguments()[0]);
			// Any other type, a [Serializable] class or struct included, counts as not serialized
			// here, so such a field keeps its initial value on the copy; Unity copies those
			// fields.
			return false;
		}

		/// <summary>A script's field that Unity serializes: public or [SerializeField], of a type it can keep.</summary>
		static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
				return false;
			return IsSerializedType(f.FieldType);
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (IsEngineType(t) ? !f.IsInitOnly : IsSerialized(f))
						yield return f;
				}
			}
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(source.GetType()))
				f.SetValue(copy, Remap(f.GetValue(source), map));
			if (source is Behaviour)
				((Behaviour)copy).m_enabled = ((Behaviour)source).m_enabled;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					result.SetValue(Remap(array.GetValue(i), map), i);
				return result;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList result = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					result.Add(Remap(item, map));
				return result;
			}
			return value;
		}

		/// <summary>As Unity does for a new script: serialized arrays, lists and strings are never null.</summary>
		internal static void FillSerializedDefaults(Component c)
		{
			if (IsEngineType(c.GetType()))
				return;
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				if (f.GetValue(c) != null)
					continue;
				if (f.FieldType.IsArray)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType == typeof(string))
					f.SetValue(c, "");
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}
	}
}
