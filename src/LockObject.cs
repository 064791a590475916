/*
 * Covers an item with a lock that is removed once the matching in-app purchase or free-reward
 * unlock is found. Start adds a DragObject whose tap, release without drag, or drag past TForce in
 * TDirection all lead to Trigger, which runs OnTrigger if set or else opens the free-reward video
 * or a store according to the current state. Dirty is called from the purchase and video-close
 * callbacks and, when LockObj is set, every two seconds, and OnDoRefresh does the check: it shows
 * GetFreeObj or LockObj, or destroys the object once unlocked.
 */
using UnityEngine;
using TORVILOR;

public class LockObject : DirtyObject
{
    public enum TriggerMode
    {
        Touch,
        TouchUp
    }

    public enum TriggerDirection
    {
        None,
        Left,
        Right,
        Up
    }

    public enum State
    {
        Unlocked,
        WaitUnLock,
        WaitGetFree
    }

    /// <summary>
    /// Picks which purchase check OnDoRefresh runs and, with GetAll, the main store instead of a
    /// mini store.
    /// </summary>
    public Store.StoreType LockType = Store.StoreType.OutFit;
    public TriggerMode TMode = TriggerMode.Touch;
    public TriggerDirection TDirection = TriggerDirection.None;
    /// <summary>
    /// Drag distance in NGUI units, measured from the touch-down point along TDirection, that a
    /// drag has to pass before it triggers.
    /// </summary>
    public float TForce = 100f;

    public bool NeedGetFree = true;
    public string GetFreeKey = string.Empty;
    public GameObject GetFreeObj;

    public GameObject LockObj;

    public bool AutoDestroy = false;

    // 如果购物了这种类型的Lock，且Free等于Lock，则Lock也被购物销毁
    public bool ConstraintLock = false;

    /// <summary>
    /// When set, replaces the default video or store action of Trigger.
    /// </summary>
    public ED_Void OnTrigger;

    protected DragObject mDragObject;

    protected State mCurState = State.Unlocked;

    protected Vector2 mTouchPos = Vector2.zero;

    /// <summary>
    /// Set by any drag event and cleared on touch-down; a release with it still false counts as a
    /// tap.
    /// </summary>
    protected bool mIsMoved= false;

    /// <summary>
    /// True only until the first refresh finishes.
    /// </summary>
    protected bool mIsFirstDo = true;

    /// <summary>
    /// While true, OnDoRefresh returns before touching the lock objects, so the lock stays as it is
    /// during the video.
    /// </summary>
    protected bool mIsPlayingGetFree = false;

    void Start()
    {
        mDragObject = gameObject.AddComponent<DragObject>();
        mDragObject.CanDragMove = false;
        mDragObject.TouchEffectPositionBy = Vector3.zero;
        mDragObject.TouchEffectRotationBy = Vector3.zero;
        mDragObject.TouchEffectScaleBy = Vector3.one * 0.03f;

        mDragObject.OnTouchBegin += OnTouchObjBegin;
        mDragObject.OnTouchEnd += OnTouchObjEnd;
        mDragObject.OnMoving += OnObjMoving;

        Store.OnStorePurchasedCallback += OnNotifyPurchased;

        WJUtils.OnGetFreeRewardVideoClose += OnNotifyGetFreeVideoClose;



        if (LockObj != null)
        {
            // Repeating every two seconds after a two-second wait, so changes in purchase state or
            // video readiness show up without a callback.
            InvokeRepeating("Dirty", 2, 2);
        }
        else
        {
            mIsDirty = false;
        }


    }

    protected void OnNotifyGetFreeVideoClose(string getFreeLockKey, int rewarded)
    {
        // Cleared first so the refresh started by OnNotifyPurchased below is not skipped.
        mIsPlayingGetFree = false;

        string language = IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.Language.ToString().ToLower();
        if (language == "chinese")
        {
            // 国行不管玩家是否获取到奖励就会解锁
            WJUtils.SetGetFreeUnlocked(getFreeLockKey, true);
        } 


        OnNotifyPurchased();
    }

    void OnDestroy()
    {
        Store.OnStorePurchasedCallback -= OnNotifyPurchased;
        WJUtils.OnGetFreeRewardVideoClose -= OnNotifyGetFreeVideoClose;
    }

    protected void OnNotifyPurchased()
    {
        if (LockObj != null)
        {
            Dirty();
        }

        // Only an inactive lock is destroyed here; an active one is left to OnDoRefresh.
        if (AutoDestroy && !this.gameObject.activeInHierarchy && Common.IsInAppPurchased())
        {
            Destroy(this.gameObject);
        }
        
    }

    protected bool OnTouchObjBegin(DragObject sender)
    {
        // Pixel position at touch-down; OnObjMoving measures drag distance from it.
        mTouchPos = UICamera.currentTouch.pos;

        mIsMoved = false;

        if (TMode == TriggerMode.Touch)
        {
            Trigger();

            sender.RemoveEventFocus();

            return true;
        }
        else
        {
            return false;
        }
    }

    protected bool OnObjMoving(DragObject sender, Vector2 delta)
    {
        mIsMoved = true;

        if (TDirection != TriggerDirection.None)
        {
            // Example: with TForce 100 and TDirection Left, a drag of 120 units to the left gives
            // offset.x = -120 < -100, so Trigger fires; Up needs offset.y above TForce.
            Vector2 offset = WJUtils.Pixel2Ngui(UICamera.currentTouch.pos - mTouchPos);

            if (TDirection == TriggerDirection.Left)
            {
                if (offset.x < -TForce)
                {
                    Trigger();

                    // Ends the enclosing scroll view's press so the drag that fired the trigger is
                    // not also taken as a scroll.
                    ReleaseScrollViewPress();

                    sender.GoBack(true);

                    return true;
                }
            }
            else if (TDirection == TriggerDirection.Right)
            {
                if (offset.x > TForce)
                {
                    Trigger();

                    ReleaseScrollViewPress();

                    sender.GoBack(true);

                    return true;
                }
            }
            else if (TDirection == TriggerDirection.Up)
            {
                if (offset.y > TForce)
                {
                    Trigger();

                    ReleaseScrollViewPress();

                    sender.GoBack(true);

                    return true;
                }
            }
        }

        return false;
    }

    protected bool OnTouchObjEnd(DragObject sender)
    {
        // A release counts as a tap only if no drag event came in since touch-down.
        if (!mIsMoved)
        {
            Trigger();
        }

        return false;
    }

    protected void ReleaseScrollViewPress()
    {
        UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);

        if (scrollView != null)
        {
            scrollView.Press(false);
        }
    }

    protected void Trigger()
    {
        // A custom OnTrigger takes over entirely; the state-based action runs only without one,
        // and in the Unlocked state it does nothing.
        if (OnTrigger != null)
        {
            OnTrigger();
        }
        else
        {
            if (mCurState == State.WaitGetFree)
            {
                // Set before the video starts, so refreshes during playback leave the lock
                // untouched until the close callback clears it.
                mIsPlayingGetFree = true;

                WJUtils.PlayGetFreeRewardVideo(GetFreeKey, true);
            }
            else if (mCurState == State.WaitUnLock)
            {
                if (LockType == Store.StoreType.GetAll)
                {
                    Store.ShowMainStore();
                }
                else
                {
                    Store.ShowMiniStore(LockType);
                }
            }
        }
    }

    protected override void OnDoRefresh()
    {
        base.OnDoRefresh();

        bool isInAppPurchased = false;

        // 判断已购买的对应Lock类型
        switch (LockType)
        {
            case Store.StoreType.GetAll:
                isInAppPurchased = Common.IsInAppPurchased();
                break;
            case Store.StoreType.NoAds:
                // Each single-type lock passes its own product id together with the GetAll product
                // id.
                isInAppPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("NoAds").IapId, StoreTemplate.Tem("GetAll").IapId);
                break;
            case Store.StoreType.OutFit:
                isInAppPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("OutFit").IapId, StoreTemplate.Tem("GetAll").IapId);
                break;
            case Store.StoreType.MakeUp:
                isInAppPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("MakeUp").IapId, StoreTemplate.Tem("GetAll").IapId);
                break;
            case Store.StoreType.Dance:
                isInAppPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("Dance").IapId, StoreTemplate.Tem("GetAll").IapId);
                break;
        }


        // A lock not yet purchased may still open through its free-reward key; once purchased, or
        // with NeedGetFree off, any pending video flag is dropped.
        if (!isInAppPurchased && NeedGetFree)
        {
            isInAppPurchased = WJUtils.IsGetFreeUnlocked(GetFreeKey);
            
        } else
        {
            mIsPlayingGetFree = false;
        }

        if (mIsPlayingGetFree)
        {
            return;
        }

        // Both indicators are hidden first so that at most one is shown again below, and none once
        // unlocked.
        if (GetFreeObj)
        {
            GetFreeObj.SetActive(false);
        }

        if (LockObj)
        {
            LockObj.SetActive(false);
        }

        

        if (isInAppPurchased)
        {
            // The first refresh skips sound and particles, so a lock already open at start just
            // disappears.
            if (!mIsFirstDo)
            {
                if (!Common.IsPlaySoundEffect("Common:002"))
                {
                    Common.PlaySoundEffect("Common:002");
                }

                var particles = Common.ShowParticles("Particles/home/unlock", gameObject, 2f, false);
                // Particles move to the lock's parent so they outlive the lock destroyed next.
                particles.transform.parent = gameObject.transform.parent;
            }
            Destroy(gameObject);
            mCurState = State.Unlocked;
        }
        else
        {
            // The free-reward option is offered only while a video is ready; otherwise the store
            // lock is shown.
            if (NeedGetFree && Common.IsGetFreeRewardVideoReady(true))
            {
                mCurState = State.WaitGetFree;
                GetFreeObj.SetActive(true);
            }
            else
            {
                mCurState = State.WaitUnLock;
                LockObj.SetActive(true);
            }
        }

        
        mIsFirstDo = false;
    }
}
