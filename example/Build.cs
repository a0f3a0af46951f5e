/*
 * Creates named GameObjects under an optional parent with the given component types, optionally
 * inactive or at a local position, and adds a label, box collider or two-material renderer; Menus
 * builds its whole hierarchy through these calls.
 */
using System;
using UnityEngine;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// Small helpers for building blank placeholder objects in code, as a scene file would hold
	/// them.
	/// </summary>
	public static class Build
	{
		public static GameObject Object(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name, components);
			// A null parent leaves the object at the scene root; false keeps its local values
			// unchanged under the new parent.
			if (parent != null)
				go.transform.SetParent(parent, false);
			return go;
		}

		public static GameObject Inactive(string name, Transform parent, params Type[] components)
		{
			GameObject go = Object(name, parent, components);
			go.SetActive(false);
			return go;
		}

		public static GameObject At(string name, Transform parent, Vector3 localPosition, params Type[] components)
		{
			GameObject go = Object(name, parent, components);
			go.transform.localPosition = localPosition;
			return go;
		}

		public static UILabel Label(string name, Transform parent)
		{
			return Object(name, parent, typeof(UILabel)).GetComponent<UILabel>();
		}

		public static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger)
		{
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.center = center;
			box.size = size;
			box.isTrigger = trigger;
			return box;
		}

		public static Renderer Renderer(GameObject go, string materialName)
		{
			Renderer renderer = go.AddComponent<Renderer>();
			// Two materials are set: the name, then the name with _2 added, so "Ball" gives "Ball"
			// and "Ball_2".
			renderer.sharedMaterials = new Material[] { new Material(materialName), new Material(materialName + "_2") };
			return renderer;
		}
	}
}
