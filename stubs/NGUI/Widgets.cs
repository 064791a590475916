// Stand-in for NGUI's widgets and containers (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel,
// UIPanel, UIRoot, UIAtlas, UIAnchor): state only (alpha, colour, depth, size, pivot, sprite, text,
// panel membership), nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	/// <summary>The nearest UIRect on an ancestor.</summary>
	public UIRect parent
	{
		get
		{
			Transform p = transform.parent;
			return p != null ? NGUITools.FindInParents<UIRect>(p) : null;
		}
	}
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	Color mColor = Color.white;
	int mDepth;
	int mWidth = 100;
	int mHeight = 100;
	UIWidget.Pivot mPivot = UIWidget.Pivot.Center;
	UIPanel mPanel;

	/// <summary>When set, the object's BoxCollider follows the widget's size.</summary>
	public bool autoResizeBoxCollider;

	/// <summary>The widget's own alpha (its colour's alpha).</summary>
	public override float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public int width
	{
		get { return mWidth; }
	}

	public int height
	{
		get { return mHeight; }
	}

	/// <summary>The point of the rectangle that sits on the transform's position.</summary>
	public UIWidget.Pivot pivot
	{
		get { return mPivot; }
		set
		{
			if (mPivot != value)
			{
				mPivot = value;
				ResizeColliderIfAuto();
			}
		}
	}

	/// <summary>Where the pivot lies in the rectangle: (0,0) bottom-left to (1,1) top-right.</summary>
	public Vector2 pivotOffset
	{
		get
		{
			float x = 0.5f;
			float y = 0.5f;
			switch (mPivot)
			{
				case Pivot.TopLeft: x = 0f; y = 1f; break;
				case Pivot.Top: y = 1f; break;
				case Pivot.TopRight: x = 1f; y = 1f; break;
				case Pivot.Left: x = 0f; break;
				case Pivot.Right: x = 1f; break;
				case Pivot.BottomLeft: x = 0f; y = 0f; break;
				case Pivot.Bottom: y = 0f; break;
				case Pivot.BottomRight: x = 1f; y = 0f; break;
			}
			return new Vector2(x, y);
		}
	}

	/// <summary>The panel that draws the widget: the one set, else the nearest UIPanel on it or an ancestor.</summary>
	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				UIPanel found = NGUITools.FindInParents<UIPanel>(gameObject);
				if (found != null)
				{
					mPanel = found;
					found.AddWidget(this);
				}
			}
			return mPanel;
		}
		set
		{
			mPanel = value;
		}
	}

	public void SetDimensions(int w, int h)
	{
		if (mWidth != w || mHeight != h)
		{
			mWidth = w;
			mHeight = h;
			ResizeColliderIfAuto();
		}
	}

	/// <summary>Sizes the widget to its art where the stand-in knows it (sprites of an atlas with sizes); no drawing.</summary>
	public virtual void MakePixelPerfect()
	{
	}

	/// <summary>Fits the object's BoxCollider to the widget.</summary>
	public void ResizeCollider()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box != null)
		{
			NGUITools.UpdateWidgetCollider(box, true);
		}
	}

	void ResizeColliderIfAuto()
	{
		if (autoResizeBoxCollider)
		{
			ResizeCollider();
		}
	}

	/// <summary>The rectangle's corners in the widget's local space: bottom-left, top-left, top-right, bottom-right.</summary>
	internal void GetLocalCorners(Vector3[] corners)
	{
		Vector2 po = pivotOffset;
		float x0 = -po.x * mWidth;
		float y0 = -po.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;
		corners[0] = new Vector3(x0, y0, 0f);
		corners[1] = new Vector3(x0, y1, 0f);
		corners[2] = new Vector3(x1, y1, 0f);
		corners[3] = new Vector3(x1, y0, 0f);
	}

	/// <summary>The rectangle's centre in the widget's local space.</summary>
	internal Vector3 localCenter
	{
		get
		{
			Vector2 po = pivotOffset;
			return new Vector3((0.5f - po.x) * mWidth, (0.5f - po.y) * mHeight, 0f);
		}
	}
}

public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Filled }
	public enum FillDirection { Radial360 }

	UIBasicSprite.Type mType = UIBasicSprite.Type.Simple;
	float mFillAmount = 1f;

	public virtual UIBasicSprite.Type type
	{
		get { return mType; }
		set { mType = value; }
	}

	public UIBasicSprite.FillDirection fillDirection { get; set; } = UIBasicSprite.FillDirection.Radial360;

	/// <summary>How much of a filled sprite shows, 0..1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	public bool invert { get; set; }
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }

	public override void MakePixelPerfect()
	{
		Vector2 size;
		if (atlas != null && atlas.TryGetSpriteSize(spriteName, out size))
		{
			SetDimensions(Mathf.RoundToInt(size.x), Mathf.RoundToInt(size.y));
		}
	}
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;

	/// <summary>The widgets this panel draws (added with AddWidget, or found by a widget's panel lookup).</summary>
	public List<UIWidget> widgets = new List<UIWidget>();

	/// <summary>The panel's alpha, 0..1.</summary>
	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public int depth { get; set; }

	public void AddWidget(UIWidget w)
	{
		if (w != null && !widgets.Contains(w))
		{
			widgets.Add(w);
		}
	}

	public void RemoveWidget(UIWidget w)
	{
		if (w != null)
		{
			widgets.Remove(w);
		}
	}
}

public class UIRoot : MonoBehaviour
{
	/// <summary>
	/// Root units per screen pixel. Measured through the camera that draws the root (one root unit
	/// projected to the screen); 1 when it cannot be measured.
	/// </summary>
	public float pixelSizeAdjustment
	{
		get
		{
			Camera cam = UICamera.FindCameraFor(gameObject);
			if (cam == null)
			{
				return 1f;
			}
			Transform t = transform;
			Vector3 a = cam.WorldToScreenPoint(t.TransformPoint(Vector3.zero));
			Vector3 b = cam.WorldToScreenPoint(t.TransformPoint(new Vector3(0f, 1f, 0f)));
			Vector3 c = cam.WorldToScreenPoint(t.TransformPoint(new Vector3(1f, 0f, 0f)));
			float d = (new Vector2(b.x - a.x, b.y - a.y).magnitude + new Vector2(c.x - a.x, c.y - a.y).magnitude) * 0.5f;
			if (float.IsNaN(d) || float.IsInfinity(d) || d < 1e-6f)
			{
				return 1f;
			}
			return 1f / d;
		}
	}
}

public class UIAtlas : MonoBehaviour
{
	Dictionary<string, Vector2> mSprites = new Dictionary<string, Vector2>();

	internal bool TryGetSpriteSize(string name, out Vector2 size)
	{
		size = Vector2.zero;
		return name != null && mSprites.TryGetValue(name, out size) && size.x > 0f && size.y > 0f;
	}
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	// State only: which screen side the object is anchored to and its offset in pixels; the stand-in
	// does not move the object.
	public UIAnchor.Side side = UIAnchor.Side.Center;
	public Vector2 pixelOffset;
}
