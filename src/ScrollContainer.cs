/*
 * Builds a categorized item picker. Each child ScrollCheckBox under the "Types" object owns a
 * target page, and InitItems fills that page with ScrollItems generated from every
 * ScrollItemTemplate whose Type equals the box's key. Item touch and drag events are forwarded to
 * the container's public delegates. Each item's state (selected, new, level-limited, locked,
 * get-free or normal) is worked out by ResetItemState from the subscribed queries, purchases and
 * PlayerPrefs flags. RefreshCurScrollList re-evaluates only the current type: every second, and
 * after clicks, purchases and reward videos. MoveComplete then chooses the first page to show.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ScrollContainer : MonoBehaviour
{
    /// <summary>
    /// Supplies the player's level, which ResetItemState compares with each template's
    /// LevelCondition; with no subscriber, level gating is skipped entirely.
    /// </summary>
    public delegate int QueryCurLevel();
    public event QueryCurLevel OnQueryLevel;
    /// <summary>
    /// Given a type key, returns the key of the item currently chosen in that type; ResetItemState
    /// shows the matching item as Selected.
    /// </summary>
    public delegate string QueryScrollItemKeyByType(string typeKey);
    public event QueryScrollItemKeyByType OnQueryItem;
    public delegate void BtnTypeEvent(string typeString);

    public string ScrollItemPrefabPath = string.Empty;
    /// <summary>
    /// Distance between consecutive items along the scroll axis. Item i sits at ItemOffset + i *
    /// ItemSpace in the axis direction, so with ItemSpace 120 on a horizontal list the third item
    /// (i = 2) is 240 units right of ItemOffset.
    /// </summary>
    public float ItemSpace;
    public Vector3 ItemOffset = Vector3.zero;
    /// <summary>
    /// Handed to each item as its drag value; ScrollItem measures the pull along x when the x
    /// component is non-zero, and along y otherwise.
    /// </summary>
    public Vector2 ItemDragValue = Vector2.zero;

    /// <summary>
    /// InitItems subscribes lambdas to every item that read these fields at call time, so handlers
    /// can be assigned or replaced after the items exist.
    /// </summary>
    public ScrollItem.EventNormal OnItemTouchBegin;
    public ScrollItem.EventNormal OnItemTouchEnd;
    public ScrollItem.EventNormal OnItemClick;
    public ScrollItem.EventNormal OnItemDragOut;
    public ScrollItem.EventMoving OnItemDraMove;
    public ScrollItem.EventCollision OnItemMoveEnd;
    public ScrollItem.EventNormal OnItemBack;
    public BtnTypeEvent OnTypeChange;

    /// <summary>
    /// Keyed by ScrollCheckBox.ScrollItemKey, which is also the template Type that the page's items
    /// match; a duplicate key makes Dictionary.Add throw in InitCheckBoxes.
    /// </summary>
    protected Dictionary<string, ScrollCheckBox> mLocationCheckBoxes;
    /// <summary>
    /// Same keys as mLocationCheckBoxes, each mapped to its page's items in template enumeration
    /// order.
    /// </summary>
    protected Dictionary<string, List<ScrollItem>> mLocationScrollItems;
    protected UIScrollView mTypesScrollView;

    /// <summary>
    /// Key of the type page currently shown; it is empty until a type is chosen, and
    /// RefreshCurScrollList does nothing while it is empty.
    /// </summary>
    protected string mCurItemType = string.Empty;
    /// <summary>
    /// Set by InitItems to the first type holding an item in the New state; mNewCheckBoxIndex and
    /// mNewItemIndex give that type's and that item's positions, and MoveComplete scrolls to them.
    /// </summary>
    protected string mNewCheckBoxKey = string.Empty;
    protected int mNewCheckBoxIndex;
    protected int mNewItemIndex;
    /// <summary>
    /// Lock key of the last get-free reward. ResetItemState plays the unlock effect only on the
    /// item whose GetFreeKey matches it, and then clears it.
    /// </summary>
    protected string mPlayGetFreeKey = string.Empty;

    void Awake()
    {
        // Order matters: InitItems reads mTypesScrollView.movement and iterates
        // mLocationCheckBoxes, so both must exist before it runs.
        InitTypesScrollView();
        InitCheckBoxes();
        InitItems();

        // Re-evaluates the current page every second after a one-second delay, so conditions that
        // change without an event, such as reward video readiness, are picked up.
        InvokeRepeating("RefreshCurScrollList", 1f, 1f);

        // These are static events that outlive the component, so OnDestroy removes the same three
        // handlers.
        WJUtils.OnGetFreeRewardVideoClose += OnNotityGetFree;
        Store.OnStorePurchasedCallback += OnNotityPurchased;
        Store.OnHide += OnNotityStoreClose;
    }

    void OnDestroy()
    {
        Store.OnStorePurchasedCallback -= OnNotityPurchased;
        WJUtils.OnGetFreeRewardVideoClose -= OnNotityGetFree;
        Store.OnHide -= OnNotityStoreClose;
    }

    public string CurItemType
    {
        get { return mCurItemType; }
    }
    protected void InitCheckBoxes()
    {
        mLocationCheckBoxes = new Dictionary<string, ScrollCheckBox>();
        // Only direct children of "Types" that carry a ScrollCheckBox become categories; other
        // children are ignored.
        GameObject go = WJUtils.FindGameObjectByName(this.gameObject, "Types");
        for (int i = 0; i < go.transform.childCount; i++)
        {
            ScrollCheckBox checkBox = go.transform.GetChild(i).GetComponent<ScrollCheckBox>();
            if (checkBox != null)
            {
                mLocationCheckBoxes.Add(checkBox.ScrollItemKey, checkBox);
                // Each page starts transparent, inactive and with its scroll view released;
                // OnClickTypeBtn or MoveComplete activates it later.
                checkBox.TargetPage.GetComponent<UIPanel>().alpha = 0f;
                checkBox.TargetPage.SetActive(false);
                checkBox.TargetPage.GetComponent<UIScrollView>().Press(false);
                checkBox.OnClick += OnClickTypeBtn;
            }
        }
    }
    protected void InitTypesScrollView()
    {
        mTypesScrollView = WJUtils.FindComponent<UIScrollView>(this.gameObject, "Types");
    }
    protected void InitItems()
    {
        Dictionary<string, ScrollItemTemplate> scrollTems = ScrollItemTemplate.Dic();

        // Items are laid out along the types scroll view's axis: to the right when it is
        // horizontal, and downwards otherwise.
        Vector3 offsetDir = Vector3.zero;
        if (mTypesScrollView.movement == UIScrollView.Movement.Horizontal)
        {
            offsetDir = Vector3.right;
        }
        else
        {
            offsetDir = Vector3.down;
        }

        mLocationScrollItems = new Dictionary<string, List<ScrollItem>>();
        foreach (var checkBox in mLocationCheckBoxes)
        {
            List<ScrollItem> items = new List<ScrollItem>();
            int i = 0;
            
            // Every template is checked against every check box, so a template whose Type matches
            // no key gets no item. i counts only matching templates, which keeps the positions
            // contiguous.
            foreach (var item in scrollTems)
            {
                if (item.Value.Type == checkBox.Key)
                {
                    var sItem = ScrollItem.Generate(ScrollItemPrefabPath, item.Key, checkBox.Value.TargetPage.transform, ItemOffset + i * offsetDir * ItemSpace, ItemDragValue);
                    sItem.OnTouchBegin += (_item) =>
                    {
                        if (OnItemTouchBegin != null)
                            OnItemTouchBegin(_item);
                    };
                    sItem.OnTouchEnd += (_item) =>
                    {
                        if (OnItemTouchEnd != null)
                            OnItemTouchEnd(_item);
                    };
                    sItem.OnClick += (_item) =>
                    {
                        // The list is refreshed after a click or a drag-out only when a container
                        // handler is attached, because the refresh call sits inside the null
                        // check.
                        if (OnItemClick != null)
                        {
                            OnItemClick(_item);
                            RefreshCurScrollList();
                        }
                    };
                    sItem.OnDragOut += (_item) =>
                    {
                        if (OnItemDragOut != null)
                        {
                            OnItemDragOut(_item);
                            RefreshCurScrollList();
                        }
                    };
                    sItem.OnMoving += (_item, _collisionPos) =>
                    {
                        if (OnItemDraMove != null)
                            OnItemDraMove(_item, _collisionPos);
                    };
                    // With no container handler, the drop is reported as unused, which sends the
                    // icon back under its item.
                    sItem.OnMoveEnd += (_item, _collisionPos) =>
                    {
                        if (OnItemMoveEnd != null)
                            return OnItemMoveEnd(_item, _collisionPos);
                        return false;
                    };
                    sItem.OnReturnBack += (_item) => 
                    {
                        if (OnItemBack != null)
                            OnItemBack(_item);
                    };

                    items.Add(sItem);
                    ++i;
                }
            }

            mLocationScrollItems.Add(checkBox.Key, items);

            // Computes the initial states of every page, including the persistent new flags; the
            // scan below reads these through CurState.
            ResetItemState(checkBox.Key);
        }

        // Finds the first type, in dictionary enumeration order, that contains a New item. For
        // example, pages A (3 items, none new) and B (second item New) give key B,
        // mNewCheckBoxIndex 1 and mNewItemIndex 1. If no item is new, the key stays empty and both
        // indexes end at the counts.
        mCurItemType = string.Empty;
        mNewCheckBoxIndex = 0;
        foreach (var itemsLocation in mLocationScrollItems)
        {
            mNewItemIndex = 0;
            for (int i = 0; i < itemsLocation.Value.Count; ++i)
            {
                if (itemsLocation.Value[i].CurState == ScrollItem.State.New)
                {
                    mNewCheckBoxKey = itemsLocation.Key;
                    break;
                }
                else
                {
                    ++mNewItemIndex;
                }
            }
            if (mNewCheckBoxKey != string.Empty)
            {
                break;
            }
            else
            {
                ++mNewCheckBoxIndex;
            }
        }
    }
    protected void InitDressType()
    {
        // Takes the first key in enumeration order; First throws InvalidOperationException when no
        // check boxes were found.
        string firstType = mLocationCheckBoxes.Keys.First();
        SetItemType(firstType);
    }
    protected void OnClickTypeBtn(ScrollCheckBox sender)
    {
        // Clicking the already current type does nothing, so the page is not reactivated and
        // OnTypeChange is not raised again.
        if (mCurItemType == sender.ScrollItemKey)
            return;

        if (!sender.IsSelected)
        {
            Common.PlaySoundEffect("Common:006");
        }
        // The first visit to an unselected page activates it and starts its auto-scroll; IsChoosed
        // stops later clicks from repeating this.
        if (!sender.IsSelected && !sender.IsChoosed)
        {
            UIScrollView scrollView = sender.TargetPage.GetComponent<UIScrollView>();
            sender.TargetPage.SetActive(true);
                
            WJNGUITools.ScrollViewAutoScroll(scrollView, 3f, 0f);
           
            sender.IsChoosed = true;
        }

        mCurItemType = sender.ScrollItemKey;
        if (OnTypeChange != null)
            OnTypeChange(mCurItemType);
        RefreshCurScrollList();

    }
    protected void SetItemType(string itemTypeStr)
    {
        // Runs the click logic while IsSelected is still false, so the page opens and the sound
        // plays, and only then marks the box selected.
        OnClickTypeBtn(mLocationCheckBoxes[itemTypeStr]);
        mLocationCheckBoxes[itemTypeStr].IsSelected = true;
    }
    protected void ResetItemState(string itemTypeStr)
    {
        // The indexer throws KeyNotFoundException for a type key that has no page.
        List<ScrollItem> items = mLocationScrollItems[itemTypeStr];
        string curItemKey = string.Empty;
        if (OnQueryItem != null)
            curItemKey = OnQueryItem(itemTypeStr);

        for (int i = 0; i < items.Count; ++i)
        {
            // Computed before the checks because it decides two things below: whether a locked
            // item stays locked, and whether the item's isLockState is cleared.
            bool canUnlock = WJUtils.IsInAppPurchased(StoreTemplate.Tem(items[i].Template.LockType).IapId,
                StoreTemplate.Tem("GetAll").IapId);
            // Precedence: the queried current item becomes Selected. Otherwise an unmet level
            // condition gives LevelLimit, then an unpaid lock gives GetFree or Locked, then a
            // gated item still flagged new gives New, and anything else is Normal.
            if (items[i].Template.key == curItemKey)
            {
                items[i].CurState = ScrollItem.State.Selected;
                SetIsNewSign(items[i].Template.key, false);
            }
            else
            {
                if (items[i].Template.LevelCondition != string.Empty)
                {
                    if (OnQueryLevel != null)
                    {
                        string reqLevelStr = items[i].Template.LevelCondition;
                        // int.Parse throws on a LevelCondition that is not an integer. For
                        // example, condition "5" with level 3 gives LevelLimit, while level 5
                        // passes on to the lock checks.
                        int level = OnQueryLevel();
                        if (level < int.Parse(reqLevelStr))
                        {
                            items[i].CurState = ScrollItem.State.LevelLimit;
                            continue;
                        }
                    }
                    
                }
                if (items[i].Template.IsLocked && !canUnlock)
                {
                    // A locked, unpaid item stays gated unless it can be got free and its free
                    // unlock has already been granted; a granted item falls through to the
                    // New/Normal checks.
                    if (!items[i].Template.CanGetFree || !WJUtils.IsGetFreeUnlocked(items[i].GetFreeKey))
                    {
                        // GetFree is offered only while a reward video is ready, otherwise the
                        // item shows Locked. Either way the new flag is set, so the item shows as
                        // New once it is unlocked.
                        if (items[i].Template.CanGetFree && Common.IsGetFreeRewardVideoReady(true))
                        {
                            items[i].CurState = ScrollItem.State.GetFree;
                            SetIsNewSign(items[i].Template.key, true);
                            continue;
                        }
                        items[i].CurState = ScrollItem.State.Locked;
                        SetIsNewSign(items[i].Template.key, true);
                        continue;
                    }
                }

                // Only gated items (level or lock) can show New. The flag defaults to 1, so a
                // gated item that was never marked as seen counts as new.
                if (items[i].Template.LevelCondition != string.Empty || items[i].Template.IsLocked)
                {
                    ScrollItem.State lastState = items[i].CurState;
                    if (IsNewSign(items[i].Template.key))
                    {
                        if(canUnlock) {
                            items[i].isLockState = false;
                        }

                        items[i].CurState = ScrollItem.State.New;

                        // An item leaving GetFree becomes New, but the unlock sound and particles
                        // play only when its key matches the reward just watched. Any other item
                        // skips them and leaves mPlayGetFreeKey for its own turn.
                        if (lastState == ScrollItem.State.GetFree)
                        {
                            if (items[i].GetFreeKey != mPlayGetFreeKey)
                                continue;
                            
                            mPlayGetFreeKey = string.Empty;

                            items[i].isLockState = false;
                            items[i].CurState = ScrollItem.State.New;

                            // Avoids stacking the unlock sound when it is already playing.
                            if (!Common.IsPlaySoundEffect("Common:002"))
                            {
                                Common.PlaySoundEffect("Common:002");
                            }
                            Common.ShowParticles("Particles/home/unlock", items[i].mIcon.gameObject, 2f, false);
                        }

                        continue;
                    }

                    items[i].CurState = ScrollItem.State.Normal;
                }
                else
                {
                    items[i].CurState = ScrollItem.State.Normal;
                }
            }
        }
    }
    public bool IsNewSign(string key)
    {
        // Unknown keys read as 1, so every key counts as new until SetIsNewSign stores 0;
        // SetIsNewSign saves each change at once.
        return PlayerPrefs.GetInt("IsNewSign_" + key, 1) == 0 ? false : true;
    }
    public void SetIsNewSign(string key, bool isNew)
    {
        PlayerPrefs.SetInt("IsNewSign_" + key, isNew ? 1 : 0);
        PlayerPrefs.Save();
    }

    protected void OnNotityPurchased()
    {
        RefreshCurScrollList();
    }
    protected void OnNotityStoreClose()
    {
    }
    /// <summary>
    /// Stores the reward's lock key so ResetItemState can play the effect on that item. The free
    /// unlock is persisted here only when the configured language, lowercased, is "chinese".
    /// </summary>
    protected void OnNotityGetFree(string getFreeLockKey, int rewarded)
    {
        mPlayGetFreeKey = getFreeLockKey;
        var lang = TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString().ToLower();
        if (lang == "chinese")
        {
            WJUtils.SetGetFreeUnlocked(getFreeLockKey, true);
        }
        RefreshCurScrollList();
    }

    /// <summary>
    /// Only the current page is re-evaluated; other pages keep the states they had when last shown
    /// or at start-up.
    /// </summary>
    public void RefreshCurScrollList()
    {
        if (mCurItemType != string.Empty)
        {
            ResetItemState(mCurItemType);
        }
    }

    public void MoveComplete()
    {
        // With no new item anywhere, opens the first type through the normal click path. Otherwise
        // it jumps straight to the type and item holding the first new entry.
        if (mNewCheckBoxKey == string.Empty)
        {
            InitDressType();
            WJNGUITools.ScrollViewAutoScroll(mTypesScrollView, 3f, 0f);
        }
        else
        {
            // The page is activated directly instead of through OnClickTypeBtn, so no sound, no
            // OnTypeChange and no page auto-scroll happen here.
            mCurItemType = mNewCheckBoxKey;
            mLocationCheckBoxes[mCurItemType].IsSelected = true;
            mLocationCheckBoxes[mCurItemType].IsChoosed = false;
            UIScrollView scrollView = mLocationCheckBoxes[mCurItemType].TargetPage.GetComponent<UIScrollView>();
            mLocationCheckBoxes[mCurItemType].TargetPage.SetActive(true);

            // Scroll targets are fractions of the counts: new item index 2 of 8 items gives 0.25,
            // and type index 1 of 4 boxes gives 0.25.
            WJNGUITools.MoveScrollView(scrollView, (float)mNewItemIndex / mLocationScrollItems[mCurItemType].Count, 2f);
            WJNGUITools.MoveScrollView(mTypesScrollView, (float)mNewCheckBoxIndex / mLocationCheckBoxes.Count, 2f);

        }
    }
}
