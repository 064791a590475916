// Stand-in for the company SDK's WJUtils helpers (global namespace): finding, instantiating and
// parsing helpers that do their real work. The platform services (ads, billing, reward videos,
// rating, sharing, e-mail, analytics, screenshots) are in SDK.Services.cs.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static partial class WJUtils
{
	public enum ChartboostLocation { Default, Startup, HomeScreen, LevelComplete }

	// Last time (SDK clock) each CanClick key answered true.
	static Dictionary<string, float> sLastClickTimes = new Dictionary<string, float>();

	/// <summary>The direct child of root with that name (inactive children too), or null.</summary>
	public static GameObject FindGameObjectByName(this GameObject root, string name)
	{
		if (root == null)
		{
			return null;
		}
		Transform t = root.transform;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (child.gameObject.name == name)
			{
				return child.gameObject;
			}
		}
		return null;
	}

	/// <summary>The first descendant of root with that name, depth first (inactive ones too), or null.</summary>
	public static GameObject FindGameObjectByNameInAllChildren(this GameObject root, string name)
	{
		if (root == null)
		{
			return null;
		}
		Transform t = root.transform;
		for (int i = 0; i < t.childCount; i++)
		{
			GameObject child = t.GetChild(i).gameObject;
			if (child.name == name)
			{
				return child;
			}
			GameObject found = FindGameObjectByNameInAllChildren(child, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>The T on the first descendant of root with that name, or null.</summary>
	public static T FindComponent<T>(GameObject root, string name) where T : Component
	{
		GameObject go = FindGameObjectByNameInAllChildren(root, name);
		if (go == null)
		{
			return null;
		}
		return go.GetComponent<T>();
	}

	public static GameObject InstantiatePrefab(string path)
	{
		return InstantiatePrefab(path, null, true);
	}

	public static GameObject InstantiatePrefab(string path, GameObject parent)
	{
		return InstantiatePrefab(path, parent, true);
	}

	/// <summary>
	/// A live copy of the prefab at Resources path, named like the prefab, put under parent (if
	/// any) keeping its local values; with resetTransform its local position, rotation and scale
	/// are reset (zero, identity, one). Null, with an error logged, when there is no such prefab.
	/// </summary>
	public static GameObject InstantiatePrefab(string path, GameObject parent, bool resetTransform)
	{
		GameObject prefab = Resources.Load(path) as GameObject;
		if (prefab == null)
		{
			Debug.LogError("WJUtils.InstantiatePrefab: no prefab at " + path);
			return null;
		}
		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.name = prefab.name;
		if (parent != null)
		{
			go.transform.SetParent(parent.transform, false);
		}
		if (resetTransform)
		{
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
		}
		return go;
	}

	/// <summary>Puts child under parent; keepLocal keeps its local values, otherwise its world placement.</summary>
	public static void AddChild(GameObject parent, GameObject child, bool keepLocal)
	{
		if (child == null)
		{
			return;
		}
		child.transform.SetParent(parent != null ? parent.transform : null, !keepLocal);
	}

	/// <summary>Whether a ray from camera through the screen point hits go's collider (or, with includeChildren, a descendant's).</summary>
	public static bool IsScreenPointHitGameObject(Vector2 screenPos, GameObject go, Camera camera, bool includeChildren)
	{
		if (go == null || camera == null)
		{
			return false;
		}
		Ray ray = camera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
		RaycastHit[] hits = Physics.RaycastAll(ray);
		if (hits == null)
		{
			return false;
		}
		for (int i = 0; i < hits.Length; i++)
		{
			Transform t = hits[i].transform;
			if (t == null)
			{
				continue;
			}
			if (t.gameObject == go)
			{
				return true;
			}
			if (includeChildren)
			{
				for (Transform p = t.parent; p != null; p = p.parent)
				{
					if (p.gameObject == go)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>True the first time for a key and then once at least interval seconds (clock time) have passed since the last true.</summary>
	public static bool CanClick(string key, float interval)
	{
		float now = SdkClock.Now;
		float last;
		if (sLastClickTimes.TryGetValue(key, out last) && now - last < interval)
		{
			return false;
		}
		sLastClickTimes[key] = now;
		return true;
	}

	/// <summary>Screen pixels to NGUI units: scaled by the active UIRoot's pixel size adjustment (1 without one).</summary>
	public static Vector2 Pixel2Ngui(Vector2 pixel)
	{
		float k = PixelScale();
		return new Vector2(pixel.x * k, pixel.y * k);
	}

	public static float Pixel2Ngui(float pixel)
	{
		return pixel * PixelScale();
	}

	static float PixelScale()
	{
		UIRoot root = Object.FindObjectOfType<UIRoot>();
		if (root == null)
		{
			return 1f;
		}
		float k = root.pixelSizeAdjustment;
		return k > 0f ? k : 1f;
	}

	/// <summary>Parses "(x, y, z)" (parentheses optional, missing parts 0); empty text gives zero.</summary>
	public static Vector3 ParseVector3String(string s)
	{
		Vector3 v = Vector3.zero;
		if (string.IsNullOrEmpty(s))
		{
			return v;
		}
		string[] parts = s.Trim().TrimStart('(').TrimEnd(')').Split(',');
		float f;
		if (parts.Length > 0 && float.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
		{
			v.x = f;
		}
		if (parts.Length > 1 && float.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
		{
			v.y = f;
		}
		if (parts.Length > 2 && float.TryParse(parts[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
		{
			v.z = f;
		}
		return v;
	}

	/// <summary>A random int in [0, max) from the engine's random source; 0 when max &lt;= 0.</summary>
	public static int RandomInt(int max)
	{
		if (max <= 0)
		{
			return 0;
		}
		return Random.Range(0, max);
	}
}
