/*
 * Makes an NGUI widget or a 3D object draggable through NGUI's OnPress, OnDragStart, OnDrag and
 * OnDragEnd messages, with one touch ID owning it at a time. A press saves the local transform,
 * raises widget depth and plays a HOTween nudge. Release tweens back to the saved transform, and
 * OnToolGoback re-enables drags when that tween finishes. 2D objects move by pixel-adjusted
 * deltas; 3D objects move by the change in where the touch ray meets DragObjectCollider surfaces,
 * scaled by a depth ratio. Each stage raises an event, and for touch-begin, touch-end and moving,
 * a true return skips the default handling.
 */
using UnityEngine;

using Holoville.HOTween;
using Holoville.HOTween.Core;

public class DragObject : MonoBehaviour
{
	/// <summary>
	/// All handlers return bool, but only touch-begin, touch-end and moving read the result. With
	/// several subscribers, only the last handler's return value counts.
	/// </summary>
	public delegate bool EventTouchEnd(DragObject sender);

	public delegate bool EventTouchBegin(DragObject sender);

	public delegate bool EventMoveBegin(DragObject sender);

	public delegate bool EventMoveEnd(DragObject sender);

	public delegate bool EventMoving(DragObject sender, Vector2 delta);

	public delegate bool EventGoBack(DragObject sender);

	public delegate bool EventClick(DragObject sender);

	public event EventTouchBegin OnTouchBegin;
	public event EventTouchEnd OnTouchEnd;
	public event EventMoveBegin OnMoveBegin;
	public event EventMoveEnd OnMoveEnd;
	public event EventMoving OnMoving;
	public event EventGoBack OnGoBack;
	public event EventClick OnClick;

	//用于拖动完成后的复位
	public bool NoTouchEffect;
	/// <summary>
	/// Offsets are applied relative to the current local transform by DoTouchToolEffect, over half
	/// of EffectDuration.
	/// </summary>
	public Vector3 TouchEffectPositionBy = new Vector3(0, 20, 0);
	public Vector3 TouchEffectScaleBy = new Vector3(0.1f, 0.1f, 0);
	public Vector3 TouchEffectRotationBy = new Vector3(0, 0, 15);
	public EaseType TouchEffectEaseType;
	public float EffectDuration = 0.3f;
	
	/// <summary>
	/// Added to every UIWidget depth in the hierarchy on press and removed after go-back; 0 turns
	/// this off.
	/// </summary>
	public int TouchIncreaseZorder = 1;
	public bool CanDragMove = true;
	public int Tag;
	/// <summary>
	/// When set, drags add up in mRealPosition and tween there over 0.15 s instead of jumping.
	/// </summary>
	public bool IsSmoothMove;
	public GameObject TagGo;

	//用于拖动过程中的复位, Z轴旋转
	protected Vector3 mStartPos;
	protected Quaternion mStartRotation;
	protected Vector3 mStartScale;

	/// <summary>
	/// int.MinValue means no touch owns the object. Otherwise it holds the NGUI touch id that
	/// pressed it, and events from other ids are ignored.
	/// </summary>
	protected int mTouchID;
	/// <summary>
	/// False while the go-back tween runs. During that time, drags release focus and do nothing.
	/// </summary>
	protected bool mIsGobackEnd;

	/// <summary>
	/// Drag target for smooth moves: local position in 2D, world position in 3D.
	/// </summary>
	protected Vector3 mRealPosition = Vector3.zero;

	/// <summary>
	/// Last world hit point on a drag collider. The difference from the next hit gives the 3D
	/// movement.
	/// </summary>
	protected Vector3 mDrag3DObjectLastPosInWorld;
	protected float mScaleFactor;

	public Vector3 StartPos
	{
		get
		{
			return mStartPos; 
		}
		set
		{
			mStartPos = value;
		}
	}

	public Quaternion StartRotation
	{
		get
		{
			return mStartRotation;
		}
		set
		{
			mStartRotation = value;
		}
	}

	public Vector3 StartScale
	{
		get
		{
			return mStartScale;
		}
		set
		{
			mStartScale = value;
		}
	}

	void Awake()
	{
		mIsGobackEnd = true;
		mTouchID = int.MinValue;
		
		mStartPos = new Vector3(0, 0, 0);
		mStartRotation = new Quaternion(0, 0, 0, 0);
		mStartScale = new Vector3(1, 1, 1);

		//判断是否是NGUI上的对象
		UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(gameObject.transform.parent);
		// NGUI objects get a widget-sized collider and 3D objects a trigger MeshCollider, so
		// camera raycasts can deliver touch messages.
		if (uiRoot)
		{
			if (gameObject.GetComponent<Collider>() == null)
			{
				NGUITools.AddWidgetCollider(gameObject);
			}
		}
		else
		{
			if (gameObject.GetComponent<Collider>() == null)
			{
				MeshCollider collider = gameObject.AddComponent<MeshCollider>();
				collider.isTrigger = true;
			}
		}

		SuperAwake();
	}

	protected virtual void SuperAwake()
	{
	}

	protected void OnToolGoback()
	{
		// Runs when the go-back tween completes and undoes the depth raise from the press.
		IncreaseZorder(gameObject, false);
		mIsGobackEnd = true;

		OnNotifyGoBack();
	}

	void OnPress(bool isPressed)
	{
		if (!enabled)
		{
			RemoveEventFocus();
			return;
		}

		if (mTouchID == int.MinValue && isPressed)
		{
			mTouchID = UICamera.currentTouchID;
			// Completing a pending go-back fires OnToolGoback first, which lowers depth and
			// re-enables drags. The transform saved next is therefore the settled one, not a
			// mid-tween one.
			HOTween.Complete(gameObject.transform);
			HOTween.Kill(gameObject.transform);

			//保存当前的状态,为以后的恢复使用
			SaveCurrentTransform();
			IncreaseZorder(gameObject, true);

			OnNotityPress(isPressed);
		}
		else if (mTouchID == UICamera.currentTouchID && !isPressed)
		{
			// Releasing normally starts GoBack, which already clears mTouchID through
			// RemoveEventFocus. The reset below covers a handler that returned true.
			OnNotityPress(isPressed);
			OnNotifyClick();

			mTouchID = int.MinValue;
		}
	}

	void OnDragStart()
	{
		if (mTouchID != UICamera.currentTouchID)
		{
			return;
		}

		if (!enabled)
		{
			RemoveEventFocus();
			return;
		}

		// While a go-back runs, drag start is ignored without releasing focus, unlike OnDrag and
		// OnDragEnd.
		if (mIsGobackEnd)
		{
			HOTween.Complete(gameObject.transform);
			HOTween.Kill(gameObject.transform);

			OnNotifyDragStart();
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (mTouchID != UICamera.currentTouchID)

		{
			return;
		}

		if (!enabled || !mIsGobackEnd)
		{
			RemoveEventFocus();
			return;
		}

		UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(gameObject.transform.parent);
		if (uiRoot != null)
		{
			// pixelSizeAdjustment turns screen pixels into UIRoot units before they are added to
			// localPosition. In the 3D branch, the scaled delta only reaches OnMoving handlers;
			// the move itself comes from a new raycast.
			OnNotifyDrag(delta * uiRoot.pixelSizeAdjustment);
		}
		else
		{
			uiRoot = NGUITools.FindInParents<UIRoot>(UICamera.mainCamera.gameObject);
			OnNotifyDrag(delta * uiRoot.pixelSizeAdjustment, false);
		}
	}

	void OnDragEnd()
	{
		if (mTouchID != UICamera.currentTouchID)

		{
			return;
		}

		if (!enabled || !mIsGobackEnd)
		{
			RemoveEventFocus();
			return;
		}

		OnNotifyDragEnd();
	}

	protected virtual void OnNotityPress(bool isPressed)
	{
		if (isPressed)
		{
			if (CanDragMove)
			{
				// 3D objects sample the starting hit point and scale factor on press, so the first
				// drag is measured from where the finger went down.
				if (NGUITools.FindInParents<UIRoot>(gameObject.transform.parent) == null)
				{
					//计算缩放因子
					mScaleFactor = CalcGameObjectScaleFactorIn3D();
				}
			}

			// A true return skips only the nudge; the transform was already saved and depth
			// raised.
			if (OnTouchBegin != null && OnTouchBegin(this))
			{
				return;
			}

			if (!NoTouchEffect)
			{
				//播放特效
				DoTouchToolEffect();
			}
		}
		else
		{
			if (OnTouchEnd != null && OnTouchEnd(this))
			{
				return;
			}

			if (!IsSmoothMove)
			{
				// Without smoothing, the running tween is completed so the nudge finishes. With
				// smoothing, it is only killed, so go-back starts from wherever the last move
				// tween stopped.
				HOTween.Complete(gameObject.transform);
			}

			HOTween.Kill(gameObject.transform);
			GoBack();
		}
	}

	protected virtual void OnNotifyDragStart()
	{
		bool is3D = NGUITools.FindInParents<UIRoot>(gameObject.transform.parent) == null;
		if (is3D && CanDragMove)
		{
			//计算缩放因子
			mScaleFactor = CalcGameObjectScaleFactorIn3D();
		}

		if (OnMoveBegin != null)
		{
			OnMoveBegin(this);
		}

		if (IsSmoothMove)
		{
			// Seeds the target in the same space the drag branch will move in.
			mRealPosition = is3D ? gameObject.transform.position : gameObject.transform.localPosition;
		}
	}

	protected virtual void OnNotifyDrag(Vector2 delta, bool is2D = true)
	{
		if (OnMoving != null && OnMoving(this, delta))
		{
			return;
		}

		if (!CanDragMove)
		{
			return;
		}

		if (is2D)
		{
			if (IsSmoothMove)
			{
				mRealPosition += new Vector3(delta.x, delta.y, 0);
				HOTween.Kill(transform);
				// Each drag kills the previous tween and starts a new one toward the exact
				// accumulated target, so the object chases the finger.
				HOTween.To(transform, 0.15f, "localPosition", mRealPosition);
			}
			else
			{
				transform.localPosition += new Vector3(delta.x, delta.y, 0);
			}
		}
		else
		{
			bool isHit = false;
			Vector3 newTouchPointInWorld = CalculateTouchPointInWorld(out isHit);
			// When the ray misses every drag collider, this frame's move is dropped. The next hit
			// is then measured from the last recorded point.
			if (isHit)
			{
				if (IsSmoothMove)
				{
					mRealPosition += (newTouchPointInWorld - mDrag3DObjectLastPosInWorld) * mScaleFactor;
					mDrag3DObjectLastPosInWorld = newTouchPointInWorld;

					HOTween.Kill(transform);
					HOTween.To(transform, 0.15f, "position", mRealPosition);
				}
				else
				{
					transform.position += (newTouchPointInWorld - mDrag3DObjectLastPosInWorld) * mScaleFactor;
					mDrag3DObjectLastPosInWorld = newTouchPointInWorld;
				}
			}
		}
	}

	protected virtual void OnNotifyDragEnd()
	{
		if (OnMoveEnd != null)
		{
			OnMoveEnd(this);
		}
	}

	protected virtual void OnNotifyClick()
	{
		UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(gameObject.transform.parent);
		if (uiRoot != null)
		{
			// The click is dropped unless the release position checks against this object, through
			// the UI camera for NGUI objects or the main camera for 3D ones.
			if (!WJUtils.IsScreenPointHitGameObject(UICamera.currentTouch.pos, gameObject, UICamera.mainCamera, true))
			{
				return;
			}
		}
		else
		{
			if (!WJUtils.IsScreenPointHitGameObject(UICamera.currentTouch.pos, gameObject, Camera.main, true))
			{
				return;
			}
		}

		if (OnClick != null)
		{
			OnClick(this);
		}
	}

	protected virtual void OnNotifyGoBack()
	{
		if (OnGoBack != null)
		{
			OnGoBack(this);
		}
	}

	public void SetRealPos(Vector3 pos)
	{
		mRealPosition = pos;
	}

	public void GoBack(bool isRemoveEf = true)
	{
		GoBack(EffectDuration, 0, isRemoveEf);
	}

	//一般在ToolMgr中被触发返回动画
	public void GoBack(float duration, float delay, bool isRemoveEf = true)
	{
		TweenParms parms = new TweenParms();
		parms.Prop("localPosition", mStartPos);
		parms.Prop("localRotation", mStartRotation);
		parms.Prop("localScale", mStartScale);
		// Delay postpones the return; OnToolGoback runs after the local position, rotation and
		// scale reach the saved start values.
		parms.OnComplete(OnToolGoback).Delay(delay);

		HOTween.Complete(gameObject.transform);
		HOTween.Kill(gameObject.transform);

		HOTween.To(gameObject.transform, duration, parms);
		// Existing tweens are completed and killed before the return tween starts. mIsGobackEnd
		// then blocks drags until OnToolGoback.
		mIsGobackEnd = false;
		
		if (isRemoveEf)
		{
			RemoveEventFocus();
		}
	}

	public void RemoveSelf(Vector3 offset)
	{
		RemoveEventFocus();
		//禁止响应任何事件
		enabled = false;

		//配合WJNGUITools.FadeOutChildren淡出消失
		TweenParms parms = new TweenParms();
		parms.Prop("localPosition", gameObject.transform.localPosition + offset);
		parms.Ease(EaseType.Linear);

		HOTween.To(gameObject.transform, EffectDuration, parms);
		WJNGUITools.FadeOutChildren(gameObject, EffectDuration, false, true);
		//删除自身
		Destroy(gameObject, EffectDuration);
	}

	public void RemoveSelf()
	{
		RemoveSelf(Vector3.zero);
	}

	/*
	 * 强制拖动对象把持到UICamera中的event focus
	 */
	public void OccupyEventFocus()
	{
		// OnPress(true) claims the touch only if no touch owns the object yet. Zeroing deltas and
		// pointing pressed, dragged, current and last here sends later drag and release messages
		// to this object.
		if (UICamera.currentTouch != null)
		{
			OnPress(true);

			UICamera.currentTouch.totalDelta = Vector2.zero;
			UICamera.currentTouch.delta = Vector2.zero;
			UICamera.currentTouch.dragStarted = false;
			UICamera.currentTouch.touchBegan = false;
			UICamera.currentTouch.pressStarted = true;
			UICamera.currentTouch.pressed = gameObject;
			UICamera.currentTouch.dragged = gameObject;
			UICamera.currentTouch.current = gameObject;
			UICamera.currentTouch.last = gameObject;
		}
	}

	public void OccupyEventFocus(int touchID)
	{
		// Set first, so OnPress records this id as the owner.
		UICamera.currentTouchID = touchID;
		UICamera.MouseOrTouch touch = UICamera.GetTouch(touchID);

		if (touch != null)
		{
			OnPress(true);

			touch.totalDelta = Vector2.zero;
			touch.delta = Vector2.zero;
			touch.dragStarted = false;
			touch.touchBegan = false;
			touch.pressStarted = true;
			touch.pressed = gameObject;
			touch.dragged = gameObject;
			touch.current = gameObject;
			touch.last = gameObject;
		}
	}

	public int RemoveEventFocus()
	{
		UICamera.MouseOrTouch touch = UICamera.currentTouch;

		// Without a current touch, such as outside an NGUI event, the owned touch is looked up by
		// id. Returns the previous owner id, or int.MinValue.
		if (touch == null && mTouchID != int.MinValue)
		{
			touch = UICamera.GetTouch(mTouchID);
		}

		if (touch != null)
		{
			touch.dragStarted = false;
			touch.pressed = null;
			touch.dragged = null;
			touch.current = null;
		}

		int result = mTouchID;
		mTouchID = int.MinValue;
		return result;
	}

	public void SaveCurrentTransform()
	{
		mStartPos = gameObject.transform.localPosition;
		mStartRotation = gameObject.transform.localRotation;
		mStartScale = gameObject.transform.localScale;
	}

	public void SetStartTransform(Vector3 startPos, Quaternion startRotation, Vector3 startScale)
	{
		mStartPos = startPos;
		mStartRotation = startRotation;
		mStartScale = startScale;
	}

	//提升或者降低zindex
	public void IncreaseZorder(GameObject go, bool isPositive)
	{
		if (TouchIncreaseZorder == 0)
		{
			return;
		}

		UIWidget widget = go.GetComponent<UIWidget>();
		if (widget != null)
		{
			// Example: depth 5 with TouchIncreaseZorder 1 becomes 6 on press and returns to 5
			// after go-back.
			widget.depth += (isPositive ? TouchIncreaseZorder : -TouchIncreaseZorder);
		}

		for (int i = 0; i < go.transform.childCount; ++i)
		{
			IncreaseZorder(go.transform.GetChild(i).gameObject, isPositive);
		}
	}

	public bool IsGoback()
	{
		return mIsGobackEnd;
	}

	public Vector3 CalcHitPosInWorld()
	{
		Camera cam;
		if (NGUITools.FindInParents<UIRoot>(gameObject.transform.parent) == null)
		{
			cam = Camera.main;
		}
		else
		{
			cam = UICamera.mainCamera;
		}
			
		Ray ray = cam.ScreenPointToRay(UICamera.currentTouch.pos);
		RaycastHit hitInfo;
		Vector3 result = Vector3.zero;
		// A miss returns Vector3.zero, which looks the same as a hit at the origin.
		if (Physics.Raycast(ray, out hitInfo))
		{
			result = hitInfo.point;
		}
		return result;
	}

	//计算3D空间中拖动的缩放因子
	protected float CalcGameObjectScaleFactorIn3D()
	{
		bool isHit;
		mDrag3DObjectLastPosInWorld = CalculateTouchPointInWorld(out isHit);
		float scaleFactor = 0;
		if (isHit)
		{
			Vector3 cameraPosInWorld = Camera.main.gameObject.transform.position;
			// Object distance from the camera over hit-point distance. An object 5 away, with the
			// surface hit 10 away, gives 0.5, so a 2-unit finger move shifts it 1 unit. Min caps
			// the factor at 1, and a miss leaves 0, which freezes 3D drags.
			scaleFactor = 
				(gameObject.transform.position - cameraPosInWorld).magnitude / 
					(cameraPosInWorld - mDrag3DObjectLastPosInWorld).magnitude;

			scaleFactor = Mathf.Min(1,scaleFactor);
		}
		return scaleFactor;
	}

	//显示触控针对玩家的特效
	protected void DoTouchToolEffect()
	{
		TweenParms parms = new TweenParms();
		parms.Prop("localPosition", TouchEffectPositionBy, true);
		parms.Prop("localRotation", TouchEffectRotationBy, true);
		parms.Prop("localScale", TouchEffectScaleBy, true);
		parms.Ease(TouchEffectEaseType);

		HOTween.To(gameObject.transform, EffectDuration / 2, parms);
	}

	protected Vector3 CalculateTouchPointInWorld(out bool isHit)
	{
		Vector3 result = Vector3.zero;
		Ray ray = Camera.main.ScreenPointToRay(UICamera.currentTouch.pos);
		
		RaycastHit[] hits = Physics.RaycastAll(ray);
		isHit = false;
		// RaycastAll hits are unordered. The loop skips this object's own collider and keeps the
		// DragObjectCollider hit (by name or layer) closest to the camera.
		for (int i = 0; i < hits.Length; ++i)
		{
			RaycastHit hit = hits[i];
			if (hit.transform.gameObject == gameObject)
			{
				continue;
			}
			
			if (hit.transform.gameObject.name == "DragObjectCollider" || 
			    hit.transform.gameObject.layer == LayerMask.NameToLayer("DragObjectCollider"))
			{
				Debug.DrawLine(ray.origin, hit.point, Color.blue, 1.0f);
				
				if (isHit)
				{
					if ((Camera.main.transform.position - hit.point).magnitude <
					    (Camera.main.transform.position - result).magnitude)
					{
						result = hit.point;
					}
				}
				else
				{
					result = hit.point;
				}
				
				isHit = true;
			}
		}

		Debug.DrawLine(ray.origin, result, Color.red, 1.0f);
		return result;
	}
}
