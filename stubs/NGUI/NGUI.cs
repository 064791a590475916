// Stand-in for NGUI's helpers (EventDelegate, NGUITools, NGUIMath): delegates run by callback or by
// target and method name, child creation under a parent, parent lookups, widget colliders and bounds.
// The widgets are in Widgets.cs, the touch input, buttons and scroll views in Input.cs.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;
	MonoBehaviour mTarget;
	string mMethodName;
	MethodInfo mMethod;

	public EventDelegate(EventDelegate.Callback call)
	{
		mCallback = call;
	}

	/// <summary>Calls target's method of that name (public or not, declared on the target's class or a base class, no parameters).</summary>
	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
		if (!ReferenceEquals(target, null) && !string.IsNullOrEmpty(methodName))
		{
			mMethod = FindMethod(target.GetType(), methodName);
		}
	}

	static MethodInfo FindMethod(System.Type type, string name)
	{
		for (System.Type t = type; t != null; t = t.BaseType)
		{
			MethodInfo[] methods = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			for (int i = 0; i < methods.Length; i++)
			{
				if (methods[i].Name == name && methods[i].GetParameters().Length == 0)
				{
					return methods[i];
				}
			}
		}
		return null;
	}

	/// <summary>Runs the callback or the target's method. False when there was nothing to call.</summary>
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (mTarget == null)
		{
			return false;
		}
		if (mMethod == null)
		{
			Debug.LogError("[EventDelegate] " + mTarget.GetType().Name + " has no method " + mMethodName + "()");
			return false;
		}
		try
		{
			mMethod.Invoke(mMethod.IsStatic ? null : mTarget, null);
		}
		catch (TargetInvocationException e)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		return true;
	}

	/// <summary>Runs every delegate of the list in order (the list may change while it runs).</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
		{
			return;
		}
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
			}
		}
	}

	/// <summary>Adds a delegate for callback unless the list already has one; returns the list's delegate for it.</summary>
	public static EventDelegate Add(List<EventDelegate> list, EventDelegate.Callback callback)
	{
		if (list == null)
		{
			return null;
		}
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate del = list[i];
			if (del != null && del.mCallback != null && del.mCallback.Equals(callback))
			{
				return del;
			}
		}
		EventDelegate added = new EventDelegate(callback);
		list.Add(added);
		return added;
	}

	public override string ToString()
	{
		if (mCallback != null)
		{
			return mCallback.Method.DeclaringType.Name + "/" + mCallback.Method.Name;
		}
		return (ReferenceEquals(mTarget, null) ? "null" : mTarget.GetType().Name) + "/" + mMethodName;
	}
}

public static class NGUIMath
{
	/// <summary>
	/// Bounds of every active, enabled widget under trans (trans included), in trans's local space,
	/// from each widget's width, height and pivot through its transform. Zero bounds when there is none.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, false);
	}

	internal static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		if (trans == null)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		bool any = false;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;
		List<UIWidget> widgets = new List<UIWidget>();
		CollectWidgets(trans, considerInactive, widgets);
		Vector3[] corners = new Vector3[4];
		for (int i = 0; i < widgets.Count; i++)
		{
			UIWidget w = widgets[i];
			w.GetLocalCorners(corners);
			for (int c = 0; c < 4; c++)
			{
				Vector3 p = corners[c];
				if (w.transform != trans)
				{
					p = trans.InverseTransformPoint(w.transform.TransformPoint(p));
				}
				if (!any)
				{
					min = p;
					max = p;
					any = true;
				}
				else
				{
					min = Vector3.Min(min, p);
					max = Vector3.Max(max, p);
				}
			}
		}
		if (!any)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		Bounds b = new Bounds((min + max) * 0.5f, Vector3.zero);
		b.SetMinMax(min, max);
		return b;
	}

	static void CollectWidgets(Transform t, bool considerInactive, List<UIWidget> list)
	{
		if (!considerInactive && !t.gameObject.activeInHierarchy)
		{
			return;
		}
		UIWidget[] found = t.gameObject.GetComponents<UIWidget>();
		for (int i = 0; i < found.Length; i++)
		{
			if (found[i] != null && (considerInactive || found[i].enabled))
			{
				list.Add(found[i]);
			}
		}
		for (int i = 0; i < t.childCount; i++)
		{
			CollectWidgets(t.GetChild(i), considerInactive, list);
		}
	}
}

public static class NGUITools
{
	/// <summary>A new empty object under parent, at its origin, on parent's layer.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject("GameObject");
		if (parent != null)
		{
			Transform t = go.transform;
			t.SetParent(parent.transform, false);
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>A live copy of prefab under parent, keeping the prefab's local position, rotation and scale, on parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		if (prefab == null)
		{
			Debug.LogError("[NGUITools] AddChild: no prefab");
			return null;
		}
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			Vector3 pos = prefab.transform.localPosition;
			Quaternion rot = prefab.transform.localRotation;
			Vector3 scale = prefab.transform.localScale;
			t.SetParent(parent.transform, false);
			t.localPosition = pos;
			t.localRotation = rot;
			t.localScale = scale;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>A new child object of parent carrying a new T, named after T (without the "UI" prefix).</summary>
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		string name = typeof(T).Name;
		if (name.StartsWith("UI") && name.Length > 2)
		{
			name = name.Substring(2);
		}
		go.name = name;
		return go.AddComponent<T>();
	}

	/// <summary>A new child "Sprite" of go with a UISprite of that atlas and name, drawn above go's other widgets.</summary>
	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		int depth = CalculateNextDepth(go);
		UISprite sprite = AddChild<UISprite>(go);
		sprite.name = "Sprite";
		sprite.depth = depth;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	/// <summary>One more than the highest widget depth under go (0 when there is none).</summary>
	public static int CalculateNextDepth(GameObject go)
	{
		if (go == null)
		{
			return 0;
		}
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		int depth = -1;
		for (int i = 0; i < widgets.Length; i++)
		{
			depth = Mathf.Max(depth, widgets[i].depth);
		}
		return depth + 1;
	}

	/// <summary>go's box collider (added if it has none), fitted to its widget or its children's widget bounds.</summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		if (go == null)
		{
			return null;
		}
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
		{
			box = go.AddComponent<BoxCollider>();
		}
		UpdateWidgetCollider(box, false);
		return box;
	}

	/// <summary>Fits box to its object's widget (width, height, pivot), or else to the widget bounds of the object's tree.</summary>
	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive)
	{
		if (box == null)
		{
			return;
		}
		GameObject go = box.gameObject;
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null)
		{
			Vector3[] corners = new Vector3[4];
			w.GetLocalCorners(corners);
			box.center = (corners[0] + corners[2]) * 0.5f;
			box.size = new Vector3(corners[2].x - corners[0].x, corners[2].y - corners[0].y, 0f);
		}
		else
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, considerInactive);
			box.center = b.center;
			box.size = new Vector3(b.size.x, b.size.y, 0f);
		}
	}

	/// <summary>The first T on go or one of its ancestors, or null.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
		{
			return null;
		}
		return FindInParents<T>(go.transform);
	}

	/// <summary>The first T on trans's object or one of its ancestors, or null.</summary>
	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.gameObject.GetComponent<T>();
			if (comp != null)
			{
				return comp;
			}
		}
		return null;
	}

	/// <summary>Whether mb is enabled on an object active in the hierarchy.</summary>
	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
	}
}
