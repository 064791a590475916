using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class EventDelegate
{
	public EventDelegate(EventDelegate.Callback call) { }
	public EventDelegate(MonoBehaviour target, string methodName) { }
	public static EventDelegate Add(List<EventDelegate> list, EventDelegate.Callback callback) => throw null;
	public delegate void Callback();
}

public static partial class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform trans) => throw null;
}

public static partial class NGUITools
{
	public static GameObject AddChild(GameObject parent) => throw null;
	public static GameObject AddChild(GameObject parent, GameObject prefab) => throw null;
	public static T AddChild<T>(GameObject parent) where T : Component => throw null;
	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName) => throw null;
	public static BoxCollider AddWidgetCollider(GameObject go) => throw null;
	public static T FindInParents<T>(GameObject go) where T : Component => throw null;
	public static T FindInParents<T>(Transform trans) where T : Component => throw null;
	public static bool GetActive(Behaviour mb) => throw null;
	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive) => throw null;
}

public partial class UIAnchor : UnityEngine.MonoBehaviour
{
	public UIAnchor.Side side;
	public Vector2 pixelOffset;
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }
}

public partial class UIAtlas : UnityEngine.MonoBehaviour
{
}

public abstract partial class UIBasicSprite : UIWidget
{
	public virtual UIBasicSprite.Type type { get; set; }
	public UIBasicSprite.FillDirection fillDirection { get; set; }
	public float fillAmount { get; set; }
	public bool invert { get; set; }
	public enum FillDirection { Radial360 }
	public enum Type { Filled }
}

public partial class UIButton : UnityEngine.MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick;
	public virtual bool isEnabled { get; set; }
	public string normalSprite { get; set; }
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
}

public partial class UICamera : UnityEngine.MonoBehaviour
{
	public static Camera mainCamera { get; set; }
	public static UICamera.MouseOrTouch currentTouch;
	public static int currentTouchID;
	public static UICamera.MouseOrTouch GetTouch(int id) => throw null;
	public bool allowMultiTouch;
	// Stand-in hooks for the host (not NGUI API): one finger, driven frame by frame by the host.
	/// <summary>The finger goes down on go, at go's projected screen position: OnPress(true).</summary>
	public static void HostPress(GameObject go) => throw null;
	/// <summary>The finger moves by delta pixels: OnDragStart on the first move, then OnDrag(delta), to the pressed object.</summary>
	public static void HostMove(Vector2 delta) => throw null;
	/// <summary>The finger lifts: OnDragEnd if it dragged, OnPress(false), then OnClick if it did not drag.</summary>
	public static void HostRelease() => throw null;
	public partial class MouseOrTouch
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
}

public partial class UIDragScrollView : UnityEngine.MonoBehaviour
{
	public UIScrollView scrollView;
}

public partial class UILabel : UIWidget
{
	public string text { get; set; }
}

public partial class UIPanel : UIRect
{
	public override float alpha { get; set; }
	public int depth { get; set; }
	public void AddWidget(UIWidget w) => throw null;
	public void RemoveWidget(UIWidget w) => throw null;
}

public abstract partial class UIRect : UnityEngine.MonoBehaviour
{
	public abstract float alpha { get; set; }
	public UIRect parent { get; set; }
}

public partial class UIRoot : UnityEngine.MonoBehaviour
{
	public float pixelSizeAdjustment { get; set; }
}

public partial class UIScrollView : UnityEngine.MonoBehaviour
{
	public UIScrollView.Movement movement;
	public void Press(bool pressed) => throw null;
	public enum Movement { Horizontal }
}

public partial class UISprite : UIBasicSprite
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }
}

public partial class UIWidget : UIRect
{
	public override float alpha { get; set; }
	public Color color { get; set; }
	public int depth { get; set; }
	public int width { get; set; }
	public int height { get; set; }
	public UIWidget.Pivot pivot { get; set; }
	public UIPanel panel { get; set; }
	public bool autoResizeBoxCollider;
	public void SetDimensions(int w, int h) => throw null;
	public virtual void MakePixelPerfect() => throw null;
	public enum Pivot { Top, Bottom }
}

