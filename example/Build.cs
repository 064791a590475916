// Scene-building helpers for the host: new objects, placed under a parent.
using UnityEngine;

namespace Example
{
	public static class Build
	{
		/// <summary>A new object under parent (at its local origin), active unless said otherwise.</summary>
		public static GameObject Obj(string name, GameObject parent = null, bool active = true)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
			{
				go.transform.parent = parent.transform;
				go.transform.localPosition = Vector3.zero;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localScale = Vector3.one;
				go.layer = parent.layer;
			}
			if (!active)
				go.SetActive(false);
			return go;
		}

		public static GameObject Obj(string name, GameObject parent, Vector3 localPosition)
		{
			GameObject go = Obj(name, parent);
			go.transform.localPosition = localPosition;
			return go;
		}
	}
}
