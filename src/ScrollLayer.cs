using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A ScrollContainer with one category and no tabs: the ScrollItems whose template Type is
/// ItemType, in catalogue order, each with its place in the list as its index. The item events,
/// states, New flags and refreshes are those of ScrollContainer.
/// Layout: this object carries a UIPanel (the root a dragged icon moves under); the items are
/// generated under ItemPage, a child with a UIPanel and a UIScrollView, along the page's scroll
/// axis (down unless the page scrolls horizontally).
/// </summary>
public class ScrollLayer : ScrollContainer
{
	/// <summary>
	/// The ScrollItemTemplate Type listed here: "Dance", "Particle" or "photo".
	/// </summary>
	public string ItemType = string.Empty;
	/// <summary>
	/// Parent of the items. When left empty, the first child with a UIScrollView is used.
	/// </summary>
	public GameObject ItemPage;

	protected List<ScrollItem> mScrollItems = new List<ScrollItem>();
	protected UIScrollView mPageScrollView;
	protected bool mEnabled = true;

	// Replaces ScrollContainer's Awake, which looks for the tab strip this layer does not have.
	void Awake()
	{
		InitPage();
		InitLayerItems();

		InvokeRepeating("RefreshCurScrollList", 1f, 1f);

		// Removed again in ScrollContainer's OnDestroy, which this layer inherits.
		WJUtils.OnGetFreeRewardVideoClose += OnNotityGetFree;
		Store.OnStorePurchasedCallback += OnNotityPurchased;
		Store.OnHide += OnNotityStoreClose;
	}

	/// <summary>
	/// False stops taps and drags on the items: their icons' DragObjects are switched off, and
	/// item events that still arrive are dropped.
	/// </summary>
	public bool Enabled
	{
		get { return mEnabled; }
		set
		{
			mEnabled = value;
			ApplyEnabled();
		}
	}

	/// <summary>
	/// The items in list order; item i has index i.
	/// </summary>
	public List<ScrollItem> GetScrollItems
	{
		get { return mScrollItems; }
	}

	protected void InitPage()
	{
		if (ItemPage == null)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				if (child.GetComponent<UIScrollView>() != null)
				{
					ItemPage = child.gameObject;
					break;
				}
			}
		}
		if (ItemPage == null)
		{
			Debug.LogWarning("ScrollLayer " + name + " has no item page");
			ItemPage = gameObject;
		}
		mPageScrollView = ItemPage.GetComponent<UIScrollView>();
	}

	protected void InitLayerItems()
	{
		mLocationCheckBoxes = new Dictionary<string, ScrollCheckBox>();
		mLocationScrollItems = new Dictionary<string, List<ScrollItem>>();

		Vector3 offsetDir = Vector3.down;
		if (mPageScrollView != null && mPageScrollView.movement == UIScrollView.Movement.Horizontal)
		{
			offsetDir = Vector3.right;
		}

		int i = 0;
		foreach (var item in ScrollItemTemplate.Dic())
		{
			if (item.Value.Type != ItemType)
			{
				continue;
			}

			ScrollItem sItem = ScrollItem.Generate(ScrollItemPrefabPath, item.Key, ItemPage.transform, ItemOffset + i * offsetDir * ItemSpace, ItemDragValue);
			// The dance clip index and the pose number are read from here.
			sItem.index = i;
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
				if (mEnabled && OnItemClick != null)
				{
					OnItemClick(_item);
					RefreshCurScrollList();
				}
			};
			sItem.OnDragOut += (_item) =>
			{
				if (mEnabled && OnItemDragOut != null)
				{
					OnItemDragOut(_item);
					RefreshCurScrollList();
				}
			};
			sItem.OnMoving += (_item, _collisionPos) =>
			{
				if (mEnabled && OnItemDraMove != null)
					OnItemDraMove(_item, _collisionPos);
			};
			// As in ScrollContainer, a drop nobody accepts sends the icon back to its slot.
			sItem.OnMoveEnd += (_item, _collisionPos) =>
			{
				if (mEnabled && OnItemMoveEnd != null)
					return OnItemMoveEnd(_item, _collisionPos);
				return false;
			};
			sItem.OnReturnBack += (_item) =>
			{
				if (OnItemBack != null)
					OnItemBack(_item);
			};

			mScrollItems.Add(sItem);
			++i;
		}

		mLocationScrollItems.Add(ItemType, mScrollItems);
		ResetItemState(ItemType);

		// The one category is always current, so RefreshCurScrollList works from the start.
		mCurItemType = ItemType;

		ApplyEnabled();
	}

	protected void ApplyEnabled()
	{
		foreach (ScrollItem item in mScrollItems)
		{
			if (item == null || item.mIcon == null)
			{
				continue;
			}
			DragObject dragObject = item.mIcon.GetComponent<DragObject>();
			if (dragObject != null)
			{
				dragObject.enabled = mEnabled;
			}
		}
	}

	/// <summary>
	/// Called once the layer has slid in: shows the page and scrolls it to the first New item,
	/// or plays the page's auto-scroll when nothing is New.
	/// </summary>
	public new void MoveComplete()
	{
		ItemPage.SetActive(true);
		if (mPageScrollView == null)
		{
			return;
		}

		int newIndex = -1;
		for (int i = 0; i < mScrollItems.Count; ++i)
		{
			if (mScrollItems[i].CurState == ScrollItem.State.New)
			{
				newIndex = i;
				break;
			}
		}

		if (newIndex < 0)
		{
			WJNGUITools.ScrollViewAutoScroll(mPageScrollView, 3f, 0f);
		}
		else
		{
			WJNGUITools.MoveScrollView(mPageScrollView, (float)newIndex / mScrollItems.Count, 2f);
		}
	}
}
