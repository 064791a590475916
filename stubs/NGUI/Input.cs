// Stand-in for NGUI's touch input (UICamera and its touch record), UIButton, UIScrollView and
// UIDragScrollView. The host drives one finger (touch id 0) with UICamera.HostPress/HostMove/HostRelease;
// the messages go to the touched object like NGUI sends them: OnPress(true), OnDragStart, OnDrag(delta),
// OnDragEnd, OnPress(false), OnClick. The same finger reaches the engine's Input.touches.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject last;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public bool touchBegan;
		public bool pressStarted;
		public bool dragStarted;
	}

	/// <summary>The touch being processed; after a touch ends it stays readable (pressed/dragged cleared) until the next press.</summary>
	public static UICamera.MouseOrTouch currentTouch;
	/// <summary>Id of the touch being processed: the host's finger is touch 0.</summary>
	public static int currentTouchID;

	/// <summary>Host setting: a finger that moved this many pixels or more in total does not click.</summary>
	public static float HostClickThreshold = 10f;

	static Dictionary<int, MouseOrTouch> sTouches = new Dictionary<int, MouseOrTouch>();
	static bool sMovedTooFar;

	public bool allowMultiTouch = true;

	/// <summary>
	/// The camera of the first enabled UICamera (one under a UIRoot first);
	/// null when there is none.
	/// </summary>
	public static Camera mainCamera
	{
		get
		{
			UICamera uc = FindEventCamera(null);
			return uc != null ? uc.GetComponent<Camera>() : null;
		}
	}

	/// <summary>The record of touch id (made on first use).</summary>
	public static UICamera.MouseOrTouch GetTouch(int id)
	{
		MouseOrTouch t;
		if (!sTouches.TryGetValue(id, out t) || t == null)
		{
			t = new MouseOrTouch();
			sTouches[id] = t;
		}
		return t;
	}

	/// <summary>Sends funcName (with obj as its argument when given) to every script on go, if go is active.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy)
		{
			return;
		}
		if (obj == null)
		{
			go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}

	// ---- host hooks (not NGUI API) ----

	/// <summary>
	/// The finger goes down on go, at go's projected screen position (through the camera that draws
	/// go): OnPress(true). An inactive go, or one whose colliders are all disabled or boxes with no
	/// width or height, is not hit: the touch then presses nothing.
	/// </summary>
	public static void HostPress(GameObject go)
	{
		currentTouchID = 0;
		MouseOrTouch t = new MouseOrTouch();
		sTouches[0] = t;
		currentTouch = t;
		sMovedTooFar = false;

		t.pos = ScreenPositionOf(go);
		t.delta = Vector2.zero;
		t.totalDelta = Vector2.zero;
		t.touchBegan = true;
		t.pressStarted = true;
		t.dragStarted = false;
		EngineHost.Touch(0, TouchPhase.Began, t.pos);

		GameObject hit = CanBeHit(go) ? go : null;
		t.current = hit;
		t.last = hit;
		t.pressed = hit;
		t.dragged = hit;
		if (hit != null)
		{
			Notify(hit, "OnPress", true);
		}
	}

	/// <summary>The finger moves by delta pixels: OnDragStart on the first move, then OnDrag(delta), to the dragged object.</summary>
	public static void HostMove(Vector2 delta)
	{
		MouseOrTouch t = currentTouch;
		if (t == null)
		{
			return;
		}
		currentTouchID = 0;
		t.delta = delta;
		if (delta.sqrMagnitude < 1e-6f)
		{
			return;
		}
		t.pos += delta;
		t.totalDelta += delta;
		EngineHost.Touch(0, TouchPhase.Moved, t.pos);
		t.touchBegan = false;
		if (t.totalDelta.sqrMagnitude >= HostClickThreshold * HostClickThreshold)
		{
			sMovedTooFar = true;
		}
		if (t.dragged == null)
		{
			return;
		}
		if (!t.dragStarted)
		{
			t.dragStarted = true;
			Notify(t.dragged, "OnDragStart", null);
		}
		if (t.dragged != null && currentTouch == t)
		{
			Notify(t.dragged, "OnDrag", delta);
		}
	}

	/// <summary>The finger lifts: OnDragEnd if it dragged, OnPress(false), then OnClick if it did not move far.</summary>
	public static void HostRelease()
	{
		MouseOrTouch t = currentTouch;
		if (t == null)
		{
			return;
		}
		currentTouchID = 0;
		t.delta = Vector2.zero;
		t.touchBegan = false;
		EngineHost.Touch(0, TouchPhase.Ended, t.pos);
		if (t.dragStarted && t.dragged != null)
		{
			Notify(t.dragged, "OnDragEnd", null);
		}
		GameObject pressed = t.pressed;
		if (pressed != null)
		{
			Notify(pressed, "OnPress", false);
			// Handlers may have taken the touch away (pressed/current cleared): then nothing clicks.
			if (!sMovedTooFar && t.pressed == pressed && t.current == pressed)
			{
				Notify(pressed, "OnClick", null);
			}
		}
		t.pressed = null;
		t.dragged = null;
		t.current = null;
		t.pressStarted = false;
		t.dragStarted = false;
	}

	// ---- cameras ----

	static bool CanBeHit(GameObject go)
	{
		if (go == null || !go.activeInHierarchy)
		{
			return false;
		}
		Collider[] colliders = go.GetComponents<Collider>();
		if (colliders.Length == 0)
		{
			return true;
		}
		for (int i = 0; i < colliders.Length; i++)
		{
			BoxCollider box = colliders[i] as BoxCollider;
			if (colliders[i] != null && colliders[i].enabled && (box == null || box.size.x != 0f && box.size.y != 0f))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>Where go shows on screen: the centre of its collider box or widget, through the camera that draws it; the screen centre without one.</summary>
	static Vector2 ScreenPositionOf(GameObject go)
	{
		Vector2 centre = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
		if (go == null)
		{
			return centre;
		}
		Camera cam = FindCameraFor(go);
		if (cam == null)
		{
			return centre;
		}
		Transform tr = go.transform;
		Vector3 world = tr.position;
		BoxCollider box = go.GetComponent<BoxCollider>();
		UIWidget widget = go.GetComponent<UIWidget>();
		if (box != null)
		{
			world = tr.TransformPoint(box.center);
		}
		else if (widget != null)
		{
			world = tr.TransformPoint(widget.localCenter);
		}
		Vector3 s = cam.WorldToScreenPoint(world);
		return new Vector2(s.x, s.y);
	}

	/// <summary>Enabled UICameras with a camera, on active objects: those under a UIRoot first.</summary>
	static List<UICamera> EnabledCameras()
	{
		List<UICamera> list = new List<UICamera>();
		UICamera[] all = Object.FindObjectsOfType<UICamera>();
		if (all == null)
		{
			return list;
		}
		for (int i = 0; i < all.Length; i++)
		{
			UICamera uc = all[i];
			if (uc != null && uc.enabled && uc.gameObject.activeInHierarchy && uc.GetComponent<Camera>() != null)
			{
				list.Add(uc);
			}
		}
		// Stable insertion sort (keeps creation order among equals).
		for (int i = 1; i < list.Count; i++)
		{
			UICamera x = list[i];
			int j = i - 1;
			while (j >= 0 && Before(x, list[j]))
			{
				list[j + 1] = list[j];
				j--;
			}
			list[j + 1] = x;
		}
		return list;
	}

	static bool Before(UICamera a, UICamera b)
	{
		bool ra = NGUITools.FindInParents<UIRoot>(a.gameObject) != null;
		bool rb = NGUITools.FindInParents<UIRoot>(b.gameObject) != null;
		return ra && !rb;
	}

	/// <summary>The UICamera for objects under root (one under that UIRoot first), else the first of EnabledCameras, or null.</summary>
	static UICamera FindEventCamera(UIRoot root)
	{
		List<UICamera> list = EnabledCameras();
		if (root != null)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (NGUITools.FindInParents<UIRoot>(list[i].gameObject) == root)
				{
					return list[i];
				}
			}
		}
		return list.Count > 0 ? list[0] : null;
	}

	static bool Renders(Camera cam, int layer)
	{
		return cam != null && (cam.cullingMask & (1 << layer)) != 0;
	}

	/// <summary>
	/// The camera that draws go: for an object under a UIRoot, the UI camera (a UICamera in that root,
	/// else a UICamera whose culling mask has go's layer, else mainCamera); for other objects
	/// Camera.main if it draws go's layer, else the first other camera that does, else
	/// Camera.main, else mainCamera.
	/// </summary>
	internal static Camera FindCameraFor(GameObject go)
	{
		int layer = go.layer;
		UIRoot root = NGUITools.FindInParents<UIRoot>(go);
		if (root != null)
		{
			List<UICamera> list = EnabledCameras();
			for (int i = 0; i < list.Count; i++)
			{
				if (NGUITools.FindInParents<UIRoot>(list[i].gameObject) == root)
				{
					return list[i].GetComponent<Camera>();
				}
			}
			for (int i = 0; i < list.Count; i++)
			{
				Camera c = list[i].GetComponent<Camera>();
				if (Renders(c, layer))
				{
					return c;
				}
			}
			return mainCamera;
		}
		Camera main = Camera.main;
		if (Renders(main, layer))
		{
			return main;
		}
		Camera best = null;
		Camera[] cams = Camera.allCameras;
		for (int i = 0; i < cams.Length; i++)
		{
			if (Renders(cams[i], layer))
			{
				best = cams[i];
				break;
			}
		}
		if (best != null)
		{
			return best;
		}
		return main != null ? main : mainCamera;
	}
}

public class UIButton : MonoBehaviour
{
	/// <summary>The button whose onClick is running (null otherwise).</summary>
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	string mNormalSprite;
	bool mEnabledNoCollider = true;

	/// <summary>Enabled, and its collider (if it has one) enabled. Setting it switches the collider and shows the disabled or normal sprite.</summary>
	public virtual bool isEnabled
	{
		get
		{
			if (!enabled)
			{
				return false;
			}
			Collider c = GetComponent<Collider>();
			if (c != null)
			{
				return c.enabled;
			}
			return mEnabledNoCollider;
		}
		set
		{
			Collider c = GetComponent<Collider>();
			if (c != null)
			{
				c.enabled = value;
			}
			mEnabledNoCollider = value;
			ShowSprite(value ? mNormalSprite : disabledSprite);
		}
	}

	/// <summary>The sprite shown in the normal state (shown at once when the button is enabled).</summary>
	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null)
			{
				UISprite s = GetComponent<UISprite>();
				if (s != null)
				{
					mNormalSprite = s.spriteName;
				}
			}
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			if (isEnabled)
			{
				ShowSprite(value);
			}
		}
	}

	void ShowSprite(string name)
	{
		UISprite s = GetComponent<UISprite>();
		if (s == null || string.IsNullOrEmpty(name))
		{
			return;
		}
		if (mNormalSprite == null)
		{
			mNormalSprite = s.spriteName;
		}
		s.spriteName = name;
	}

	// The message the touch sends when the finger lifts without dragging.
	void OnClick()
	{
		if (current != null || !isEnabled)
		{
			return;
		}
		current = this;
		try
		{
			EventDelegate.Execute(onClick);
		}
		finally
		{
			current = null;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical }

	public UIScrollView.Movement movement = UIScrollView.Movement.Horizontal;

	bool mPressed;
	Vector3 mRest;

	void Awake()
	{
		mRest = transform.localPosition;
	}

	/// <summary>
	/// Stand-in hook (not NGUI API, used by the SDK stand-in's scroll moves): the view's local position once scrolled so that the point at pos of
	/// its items (0 the first, 1 past the last, evenly spaced) stands where the first item stands unscrolled.
	/// </summary>
	public Vector3 ScrolledTo(float pos)
	{
		int n = transform.childCount;
		if (n < 2 || transform.parent == null)
		{
			return mRest;
		}
		Vector3 first = transform.GetChild(0).localPosition;
		Vector3 length = (transform.GetChild(n - 1).localPosition - first) * n / (n - 1);
		Vector3 shift = transform.parent.InverseTransformPoint(transform.TransformPoint(first + length * pos))
			- transform.parent.InverseTransformPoint(transform.TransformPoint(first));
		return mRest - Restrict(shift);
	}

	/// <summary>The finger goes down on (true) or leaves (false) the view; false also cancels a drag in progress.</summary>
	public void Press(bool pressed)
	{
		mPressed = pressed;
	}

	internal void Drag(Vector2 screenDelta)
	{
		if (!mPressed)
		{
			return;
		}
		Vector3 local = ScreenDeltaToLocal(screenDelta);
		MoveRelative(Restrict(local));
	}

	Vector3 Restrict(Vector3 v)
	{
		switch (movement)
		{
			case Movement.Horizontal: return new Vector3(v.x, 0f, 0f);
			case Movement.Vertical: return new Vector3(0f, v.y, 0f);
			default: return new Vector3(v.x, v.y, 0f);
		}
	}

	// Screen pixels -> the view's parent space: pixels to root units, then root units to the parent's units.
	Vector3 ScreenDeltaToLocal(Vector2 screenDelta)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		Transform parent = transform.parent;
		if (root == null || parent == null)
		{
			return new Vector3(screenDelta.x, screenDelta.y, 0f);
		}
		float k = root.pixelSizeAdjustment;
		Vector3 rootDelta = new Vector3(screenDelta.x * k, screenDelta.y * k, 0f);
		Vector3 a = parent.InverseTransformPoint(root.transform.TransformPoint(Vector3.zero));
		Vector3 b = parent.InverseTransformPoint(root.transform.TransformPoint(rootDelta));
		return b - a;
	}

	/// <summary>Moves the view by relative (its parent's space).</summary>
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
	}
}

public class UIDragScrollView : MonoBehaviour
{
	/// <summary>The scroll view this object's touches drag.</summary>
	public UIScrollView scrollView;

	void OnPress(bool pressed)
	{
		if (scrollView == null)
		{
			scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		}
		if (scrollView != null && NGUITools.GetActive(this))
		{
			scrollView.Press(pressed);
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (scrollView != null && NGUITools.GetActive(this))
		{
			scrollView.Drag(delta);
		}
	}
}
