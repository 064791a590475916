/*
 * Drives one entry of a scroll list. Generate instantiates the prefab, attaches this component and
 * binds its template; Awake finds the badge sprites and hooks the icon's DragObject events; Start
 * sets the icon and hides every badge. The CurState setter stores the state and calls Dirty, and
 * OnDoRefresh fades in the badge for that state while fading out the others. Touch handling tells
 * a tap from a pull along the configured drag axis. Non-draggable items turn a pull into a click.
 * Draggable, ungated items move the icon to the root panel, report moves, and on release ask
 * OnMoveEnd whether the drop was used. OnIconGoback returns the icon to the page's panel.
 */
using UnityEngine;
using DG.Tweening;
using Holoville.HOTween;

public class ScrollItem:DirtyObject
{
    public delegate void EventNormal(ScrollItem item);
    public delegate void EventMoving(ScrollItem item, Vector3 collisionPos);
    public delegate bool EventCollision(ScrollItem item, Vector3 collisionPos);
    public event EventNormal OnTouchBegin;
    public event EventNormal OnTouchEnd;
    public event EventNormal OnDragOut;
    public event EventNormal OnClick;
    
    public event EventMoving OnMoving;
    public event EventCollision OnMoveEnd;
    public event EventNormal OnReturnBack;

    /// <summary>
    /// Largest sideways drift, in Pixel2Ngui units, that a gesture may have and still count as a
    /// pull along the drag axis; draggable items allow 5 more.
    /// </summary>
    public float moveMinDistance = 25f;
    public int index = -1;
    /// <summary>
    /// Set by Generate to the template key the item was built from.
    /// </summary>
    public string key = string.Empty;

    public ScrollItemTemplate Template;

    public enum State
    {
        Normal = 0,

        Selected,
        New,
        LevelLimit,
        Locked,
        GetFree,
        Costed,
    }
    /// <summary>
    /// Written only through CurState, which refuses every change while isLockState is true.
    /// </summary>
    protected State mCurState;

    /// <summary>
    /// The item's grandparent. A dragged icon is reparented here and draws through its UIPanel, so
    /// it can leave the scroll page.
    /// </summary>
    protected Transform mBoxsRoot;
    protected UISprite mNew;
    protected UISprite mLock;
    protected UISprite mGetFree;
    public UISprite mIcon;
    protected UISprite mSelected;
    protected UISprite mLevelBox;
    protected UILabel mLevelLab;
    protected UISprite mCostBox;
    protected UILabel mCostLab;
	
	/// <summary>
	/// While true, CurState ignores new values; ResetItemState clears it for bought items and for
	/// the item whose get-free reward was just watched.
	/// </summary>
	public bool isLockState = false;

    /// <summary>
    /// Touch start position in screen pixels; moves are measured from here, not from the previous
    /// frame.
    /// </summary>
    protected Vector2 mLastTouchPos = Vector2.zero;
    protected Vector2 mDragValue = Vector2.zero;
    protected bool mIsMoved = false;
    protected bool mIsClick = false;
    /// <summary>
    /// Icon depth captured in Awake; clones made by CloneIcon are given this depth.
    /// </summary>
    protected int originDepth;
    public static ScrollItem Generate(string prefabPath, string dressKey, Transform parent, Vector3 localPos, Vector2 dragValue)
    {
        ScrollItem scrollItem;
        GameObject rootInstance = WJUtils.InstantiatePrefab(prefabPath, parent.gameObject, true);
        rootInstance.transform.localPosition = localPos;
        scrollItem = rootInstance.AddComponent<ScrollItem>();
        // Start reads Template.Icon, so the template is bound here straight after AddComponent.
        scrollItem.Template = ScrollItemTemplate.Tem(dressKey);
        scrollItem.mDragValue = dragValue;
        scrollItem.key = dressKey;
        
        return scrollItem;
    }
    public State CurState
    {
        get
        {
            return mCurState;
        }
        set
        {
            // Setting the same value, or any value while isLockState is true, leaves both the
            // state and the dirty flag untouched.
            if (mCurState != value)
            {
				if(isLockState){
					return;
				}else{
                	mCurState = value;
					Dirty();
				}
            }
        }
    }
    public string GetFreeKey
    {
        get
        {
            // Keyed per template, so items built from the same template share one free unlock.
            return "ScrollItem_GetFree_" + Template.key;
        }
    }

    void Awake()
    {
        // The item's parent is its page, and the page's parent holds the panel used while
        // dragging.
        mBoxsRoot = this.transform.parent.parent;
        mNew = WJUtils.FindComponent<UISprite>(this.gameObject, "New");
        mLock = WJUtils.FindComponent<UISprite>(this.gameObject, "Lock");
        mGetFree = WJUtils.FindComponent<UISprite>(this.gameObject, "GetFree");
        mIcon = WJUtils.FindComponent<UISprite>(this.gameObject, "Icon");
        mSelected = WJUtils.FindComponent<UISprite>(this.gameObject, "Selected");
        mLevelBox = WJUtils.FindComponent<UISprite>(this.gameObject, "Level");
        mLevelLab = WJUtils.FindComponent<UILabel>(this.gameObject, "LevelLab");
        mCostBox = WJUtils.FindComponent<UISprite>(this.gameObject, "Cost");
        mCostLab = WJUtils.FindComponent<UILabel>(this.gameObject, "CostLab");

        GameObject go = WJUtils.FindGameObjectByName(this.gameObject, "Split");
        if (go != null)
        {
            go.transform.parent = this.gameObject.transform.parent;
        }

        DragObject dragObject = mIcon.GetComponent<DragObject>();
        dragObject.IsSmoothMove = true;
        dragObject.OnTouchBegin += OnIconTouchBegin;
        dragObject.OnMoving += OnIconMoving;
        dragObject.OnTouchEnd += OnIconTouchEnd;
        dragObject.OnGoBack += OnIconGoback;
        // Depth is not raised on touch, and originDepth is read after this setup.
        dragObject.TouchIncreaseZorder = 0;

        originDepth = mIcon.depth;
    }

    void Start()
    {
		mIcon.spriteName = Template.Icon;
        mIcon.MakePixelPerfect();

        // Every badge starts transparent; IsDirty then requests a refresh so the badge for the
        // current state fades in.
        mNew.alpha = 0f;
        mLock.alpha = 0f;
        mGetFree.alpha = 0f;
        mSelected.alpha = 0;
        mLevelBox.alpha = 0;
        mLevelLab.alpha = 0;
        mCostBox.alpha = 0;
        mCostLab.alpha = 0;

        // Paintbrush templates never show the selected badge.
        if (Template.IsPaintbrush)
        {
            mSelected.gameObject.SetActive(false);
        }

        IsDirty = true;

    }

    protected void ShowElement(UISprite element)
    {
        // DOKill stops any fade still running on this element, found through the tween Id set to
        // the element, before a new fade starts. An element already at the target alpha gets no
        // new tween.
        element.DOKill();
        if (element.alpha != 1f)
        {
            DOTween.To(() => element.alpha, (alpha) => element.alpha = alpha, 1f, 0.3f).SetId(element);
        
        }
    }
    protected void HideElement(UISprite element)
    {
        element.DOKill();
        if (element.alpha != 0f)
        {
            DOTween.To(() => element.alpha, (alpha) => element.alpha = alpha, 0, 0.3f).SetId(element);
        }
    }

    protected override void OnDoRefresh()
    {
        // Every case addresses all six badges, fading exactly one in (none for Normal) and the
        // rest out over 0.3 seconds.
        switch (CurState)
        {
            case State.GetFree:
                HideElement(mNew);
                HideElement(mLock);
                HideElement(mSelected);
                HideElement(mLevelBox);
                HideElement(mCostBox);
                ShowElement(mGetFree);
                break;
            case State.LevelLimit:
                HideElement(mNew);
                HideElement(mLock);
                HideElement(mGetFree);
                HideElement(mSelected);
                HideElement(mCostBox);
                ShowElement(mLevelBox);

                // For example, LevelCondition "5" is shown as "Lv.5".
                mLevelLab.text = "Lv." + Template.LevelCondition;
                break;
            case State.Locked:
                HideElement(mNew);
                HideElement(mGetFree);
                HideElement(mSelected);
                HideElement(mLevelBox);
                HideElement(mCostBox);
                ShowElement(mLock);
                break;
            case State.New:
                HideElement(mLock);
                HideElement(mGetFree);
                HideElement(mSelected);
                HideElement(mLevelBox);
                HideElement(mCostBox);
                ShowElement(mNew);
                break;
            case State.Normal:
                HideElement(mNew);
                HideElement(mLock);
                HideElement(mGetFree);
                HideElement(mSelected);
                HideElement(mLevelBox);
                HideElement(mCostBox);
                break;
            case State.Selected:
                HideElement(mLevelBox);
                HideElement(mNew);
                HideElement(mLock);
                HideElement(mGetFree);
                HideElement(mCostBox);
                ShowElement(mSelected);
                break;
            case State.Costed:
                HideElement(mLevelBox);
                HideElement(mNew);
                HideElement(mLock);
                HideElement(mGetFree);
                HideElement(mSelected);
                ShowElement(mCostBox);
                mCostLab.text = Template.Costed.ToString();
                break;
        }
        // The labels show with their boxes, in the LevelLimit and Costed states only.
        mLevelLab.alpha = CurState == State.LevelLimit ? 1f : 0f;
        mCostLab.alpha = CurState == State.Costed ? 1f : 0f;
    }
    protected Vector3 GetOffsetPos()
    {
        Vector3 offsetPos = Vector3.zero;
        // Places the icon's "Offset" child from the template's vector string and returns the world
        // vector from that child to the icon, so a drag puts the Offset point, not the icon's
        // origin, under the finger. Returns zero when either the child or the string is missing.
        GameObject offsetGameObject = WJUtils.FindGameObjectByName(mIcon.gameObject, "Offset");
        if (offsetGameObject != null && Template.Offset != string.Empty)
        {
            offsetGameObject.transform.localPosition = WJUtils.ParseVector3String(Template.Offset);
            offsetPos = mIcon.gameObject.transform.position - offsetGameObject.transform.position;
        }
        return offsetPos;
    }
    protected Vector3 GetCollisionPos()
    {
        // Defaults to the icon's own position. When both a "Collision" child and a template value
        // exist, the child is placed from the template and its world position is returned.
        Vector3 collisionPos = mIcon.gameObject.transform.position;
        GameObject collisionObj = WJUtils.FindGameObjectByName(mIcon.gameObject, "Collision");
        if (collisionObj != null && Template.Collision != string.Empty)
        {
            collisionObj.transform.localPosition = WJUtils.ParseVector3String(Template.Collision);
            collisionPos = collisionObj.transform.position;
        }
        return collisionPos;
    }

    //------ icon event ------
    protected bool OnIconTouchBegin(DragObject sender)
    {
        // Resets the per-gesture flags. CanDragMove false keeps the icon in the list until
        // OnIconMoving decides the gesture is a pull.
        mIsMoved = false;
        mIsClick = false;
        mLastTouchPos = UICamera.currentTouch.pos;
        sender.CanDragMove = false;
        if (OnTouchBegin != null)
            OnTouchBegin(this);
        return false;
    }
    protected bool OnIconMoving(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;
        float distX = 0f;
        float moveDir = 0f;
        float distY = 0f;
        // distX is the signed travel along the drag axis and distY the absolute travel across it.
        // For example, with mDragValue (30, 0) and a touch moved 40 pixels right and 10 down,
        // distX comes from 40 and distY from 10, both scaled by Pixel2Ngui.
        if (mDragValue.x != 0f)
        {
            distX = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x);
            moveDir = mDragValue.x;
            distY = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y));
        }
        else
        {
            distX = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.y - mLastTouchPos.y);
            moveDir = mDragValue.y;
            distY = Mathf.Abs(WJUtils.Pixel2Ngui(UICamera.currentTouch.pos.x - mLastTouchPos.x));
        }
        if (!Template.CanDrag)
        {
            // Non-draggable items turn the pull into a single click: focus is dropped, the scale
            // is restored, and mIsClick stops later moves in the same gesture from clicking again.
            if (distY < moveMinDistance && GameUtils.CompareAbs(distX, moveDir))
            {
                sender.RemoveEventFocus();
                sender.gameObject.transform.localScale = sender.StartScale; 

                if (!mIsClick && OnClick != null)
                    OnClick(this);

                mIsClick = true;
            }
        }
        else
        {
            // The pull check runs only until the icon detaches; once CanDragMove is true, the
            // later branch reports moves instead.
            if (!sender.CanDragMove && distY < moveMinDistance + 5 && GameUtils.CompareAbs(distX, moveDir))
            {
                // Gated items report a click and never detach, so OnDragOut is not raised for
                // them.
                if (mCurState == State.Locked || mCurState == State.GetFree || mCurState == State.LevelLimit || mCurState == State.Costed)
                {
                    sender.RemoveEventFocus();
                    sender.gameObject.transform.localScale = sender.StartScale; 
                    if (OnClick != null)
                        OnClick(this);
                }
                else
                {
                    Vector3 offsetPos = GetOffsetPos();

                    // The icon is reparented to the root and the page's scroll view is released,
                    // so the page stops following the finger. The position adds the offset, sets z
                    // to 0 and converts into root-local coordinates.
                    sender.transform.parent = mBoxsRoot;
                    sender.CanDragMove = true;
                    sender.GetComponent<UIDragScrollView>().enabled = false;
                    sender.GetComponent<UIDragScrollView>().scrollView.Press(false);
                    Vector3 pos = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
                    pos += offsetPos;
                    pos.z = 0f;
                    pos = mBoxsRoot.worldToLocalMatrix.MultiplyPoint(pos);
                    sender.SetRealPos(pos);

                    if (Template.IconDrag != string.Empty && Template.IconDrag != mIcon.spriteName)
                    {
                        mIcon.spriteName = Template.IconDrag;
                        mIcon.MakePixelPerfect();
                    }

                    // Moves the widget from the page's panel to the root's panel so it draws there
                    // while dragged.
                    mIcon.panel.RemoveWidget(mIcon);
                    mIcon.panel = mBoxsRoot.GetComponent<UIPanel>();
                    mIcon.panel.AddWidget(mIcon);
                    if (OnDragOut != null)
                        OnDragOut(this);
                }             
                return true;
            }
            else if (sender.CanDragMove && Template.CanDrag)
            {
                if (OnMoving != null)
                {
                    Vector3 collisionPos = GetCollisionPos();
                    OnMoving(this, collisionPos);
                }
            }
        }

        return false;
    }

    protected bool OnIconTouchEnd(DragObject sender)
    {
        if (OnTouchEnd != null)
            OnTouchEnd(this);
        // A touch with no move is a click, and a detached icon is a drop; a move that never
        // detached raises nothing more.
        if (!mIsMoved)
        {
            if (OnClick != null)
                OnClick(this);
        }
        else if (sender.CanDragMove)
        {
            // The collider stays disabled after the drop until OnIconGoback re-enables it, so the
            // icon takes no touches in between.
            sender.collider.enabled = false;
            sender.CanDragMove = false;
            sender.GetComponent<UIDragScrollView>().enabled = true;
            if (OnMoveEnd != null)
            {
                bool canUse = OnMoveEnd(this, GetCollisionPos());
                // An unused drop reparents the icon back under this item. A used drop finishes or
                // kills any HOTween motion, eases scale to 1 and rotation to zero with DOTween,
                // and raises OnReturnBack.
                if (!canUse)
                {
                    sender.transform.parent = this.transform;
                }
                else
                { 
                    if (!sender.IsSmoothMove)
                    { 
                        HOTween.Complete(sender.gameObject.transform);
                    }
                    HOTween.Kill(sender.gameObject.transform);
                    sender.collider.enabled = false;
                    sender.transform.DOScale(1f, 0.3f); 
                    sender.transform.DORotateQuaternion(Quaternion.Euler(Vector3.zero), 0.3f); 
                    if (OnReturnBack != null)
                        OnReturnBack(this);
                }
                return canUse;
            }
        }

        return false;
    }
    protected bool OnIconGoback(DragObject sender)
    {
        // Re-enables touches, moves the widget back to the page's panel, and restores the normal
        // icon if the drag icon was shown.
        sender.collider.enabled = true;
        mIcon.panel.RemoveWidget(mIcon);
        mIcon.panel = transform.parent.GetComponent<UIPanel>();
        mIcon.panel.AddWidget(mIcon);
        if (Template.CanDrag && Template.Icon != mIcon.spriteName)
        {
            mIcon.spriteName = Template.Icon;
            mIcon.MakePixelPerfect();
        }

        return false;
    }
    /// <summary>
    /// Clones the icon at its original depth. With createEvent the clone becomes the live icon: it
    /// gets a UIDragScrollView on the same scroll view and a DragObject wired to the same handlers,
    /// grows from zero scale to 1 over 0.3 seconds, and mIcon then points to it, so later drags act
    /// on the clone.
    /// </summary>
    public UISprite CloneIcon(bool createEvent = false)
    {
        UISprite uiSprite = GameUtils.cloneSprite(mIcon, gameObject, true, true); 
        uiSprite.depth = originDepth;
        if (createEvent)
        {
            UIDragScrollView dragScrollView = uiSprite.gameObject.AddComponent<UIDragScrollView>();
            dragScrollView.scrollView = mIcon.GetComponent<UIDragScrollView>().scrollView;
            if (dragScrollView = mIcon.GetComponent<UIDragScrollView>())
                GameObject.Destroy(dragScrollView); 
            DragObject iconDragObject = uiSprite.gameObject.AddComponent<DragObject>();
            iconDragObject.IsSmoothMove = true;
            iconDragObject.TouchEffectRotationBy = Vector3.zero;
            iconDragObject.TouchEffectPositionBy = Vector3.zero;
            iconDragObject.OnTouchBegin += OnIconTouchBegin;
            iconDragObject.OnMoving += OnIconMoving;
            iconDragObject.OnTouchEnd += OnIconTouchEnd;
            iconDragObject.OnGoBack += OnIconGoback;
            iconDragObject.TouchIncreaseZorder = 0;
            iconDragObject.CanDragMove = false;
            uiSprite.panel = transform.parent.GetComponent<UIPanel>();
            uiSprite.panel.AddWidget(uiSprite);

            uiSprite.transform.localScale = new Vector3(0f, 0f, 1f);
            uiSprite.transform.DOScale(1f, 0.3f);

            mIcon = uiSprite;
        } 

        return uiSprite;
    }
}
