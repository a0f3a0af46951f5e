// Stand-in for UnityEngine.GameObject: a named, tagged object holding a Transform and its
// components, with activation that sends Unity's messages (see Engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_keptOnLoad;
		internal bool m_prefab;
		Transform m_transform;
		string m_name;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, new Type[0])
		{
		}

		public GameObject(string name, params Type[] components)
		{
			m_name = name;
			tag = "Untagged";
			Engine.Register(this);
			m_transform = (Transform)AddComponent(typeof(Transform));
			foreach (Type t in components)
				AddComponent(t);
		}

		/// <summary>Used by Instantiate: the copy gets its components without any message.</summary>
		internal GameObject(string name, bool quiet)
		{
			m_name = name;
			tag = "Untagged";
			Engine.Register(this);
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
		}

		public override string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Any string is accepted as a tag here, and FindWithTag gives null for an unknown one;
		/// Unity throws for a tag that is not defined in the project.
		/// </summary>
		public string tag { get; set; }

		public Transform transform { get { return m_transform; } }

		public bool activeSelf { get { return m_activeSelf; } }

		internal bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_transform; t != null; t = t.m_parent)
				{
					if (!t.gameObject.m_activeSelf)
						return false;
				}
				return true;
			}
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
				return;
			bool was = activeInHierarchy;
			m_activeSelf = value;
			Engine.ActivationChanged(this, was);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// No check here keeps out a second Transform, which Unity refuses to add.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = this;
			Cloner.FillSerializedDefaults(c);
			m_components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
			{
				if (!c.m_destroyed && type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		/// <summary>This object and its children, depth first; inactive ones are skipped.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			if (activeInHierarchy)
				Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			if (!go.m_activeSelf)
				return;
			foreach (Component c in go.m_components)
			{
				if (!c.m_destroyed && c is T)
					found.Add((T)(object)c);
			}
			foreach (Transform child in go.m_transform.m_children)
				Collect(child.gameObject, found);
		}

		public T GetComponentInParent<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				Component c = t.gameObject.GetComponent(typeof(T));
				if (c != null)
					return (T)(object)c;
			}
			return default(T);
		}

		/// <summary>Calls the named method on every script of this object; a coroutine is started.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb)
					Engine.Send(mb, methodName, null, true);
			}
		}

		/// <summary>
		/// Only an exact name matches here; Unity's Find also takes a path with slashes through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.m_name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}
}
