using UnityEngine;

/// <summary>
/// One category tab of a ScrollContainer. A tap raises OnClick and then selects the tab:
/// selecting shows its TargetPage and deselects, and so hides, the other tabs beside it.
/// </summary>
public class ScrollCheckBox : MonoBehaviour
{
	public delegate void EventClick(ScrollCheckBox sender);
	public event EventClick OnClick;

	/// <summary>
	/// The ScrollItemTemplate Type this tab lists, such as "Brow".
	/// </summary>
	public string ScrollItemKey = string.Empty;
	/// <summary>
	/// The page holding this tab's items; it carries a UIPanel and a UIScrollView.
	/// </summary>
	public GameObject TargetPage;

	protected bool mIsSelected = false;
	protected bool mIsChoosed = false;
	protected bool mIsPressed = false;
	protected bool mIsDragged = false;

	public bool IsSelected
	{
		get { return mIsSelected; }
		set
		{
			mIsSelected = value;
			ShowPage(value);
			if (value && transform.parent != null)
			{
				Transform tabs = transform.parent;
				for (int i = 0; i < tabs.childCount; i++)
				{
					ScrollCheckBox other = tabs.GetChild(i).GetComponent<ScrollCheckBox>();
					if (other != null && other != this && other.IsSelected)
					{
						other.IsSelected = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Set by ScrollContainer once the page has been opened and auto-scrolled.
	/// </summary>
	public bool IsChoosed
	{
		get { return mIsChoosed; }
		set { mIsChoosed = value; }
	}

	protected void ShowPage(bool show)
	{
		if (TargetPage == null)
		{
			return;
		}
		if (show)
		{
			TargetPage.SetActive(true);
		}
		UIPanel panel = TargetPage.GetComponent<UIPanel>();
		if (panel != null)
		{
			panel.alpha = show ? 1f : 0f;
		}
		if (!show)
		{
			TargetPage.SetActive(false);
		}
	}

	// NGUI's click: a press released without a drag. (The OnClick message itself cannot be
	// received here, because the event already takes that name.)
	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			mIsPressed = true;
			mIsDragged = false;
		}
		else if (mIsPressed)
		{
			mIsPressed = false;
			if (!mIsDragged)
			{
				Click();
			}
		}
	}

	void OnDragStart()
	{
		mIsDragged = true;
	}

	/// <summary>
	/// The event runs before IsSelected is set, so ScrollContainer still sees the tab as
	/// unselected when it opens the page.
	/// </summary>
	protected void Click()
	{
		if (OnClick != null)
		{
			OnClick(this);
		}
		IsSelected = true;
	}
}
