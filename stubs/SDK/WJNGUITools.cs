// Stand-in for the company SDK's NGUI helpers WJNGUITools (global namespace): the active UI root,
// a timed fade-out of a widget tree, and the scroll-view moves (tweened by the DOTween stand-in on the
// engine clock).
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public static class WJNGUITools
{
	/// <summary>The active UIRoot's object (or the active "UI Root" object), else null.</summary>
	public static GameObject GetActiveUIRootGameObject()
	{
		UIRoot root = Object.FindObjectOfType<UIRoot>();
		if (root != null)
		{
			return root.gameObject;
		}
		return GameObject.Find("UI Root");
	}

	/// <summary>
	/// Fades the alpha of the widgets under go (go's own when includeSelf) to 0 over duration
	/// seconds; with deactivateAtEnd, go is set inactive when the fade ends.
	/// </summary>
	public static void FadeOutChildren(GameObject go, float duration, bool deactivateAtEnd, bool includeSelf)
	{
		if (go == null)
		{
			return;
		}
		WJFadeOutChildren fade = go.AddComponent<WJFadeOutChildren>();
		fade.Begin(duration, deactivateAtEnd, includeSelf);
	}

	/// <summary>Shows the whole list: the view starts at the list's end and scrolls to pos over duration seconds.</summary>
	public static void ScrollViewAutoScroll(UIScrollView scrollView, float duration, float pos)
	{
		if (scrollView != null)
		{
			scrollView.transform.localPosition = scrollView.ScrolledTo(1f);
			MoveScrollView(scrollView, pos, duration);
		}
	}

	/// <summary>
	/// Scrolls the view over duration seconds until the point at pos of its list (0 the first item,
	/// 1 past the last) stands where the first item stands unscrolled.
	/// </summary>
	public static void MoveScrollView(UIScrollView scrollView, float pos, float duration)
	{
		if (scrollView != null)
		{
			// A new move replaces the one still running on that view.
			scrollView.transform.DOKill();
			scrollView.transform.DOLocalMove(scrollView.ScrolledTo(pos), duration);
		}
	}
}

/// <summary>Stand-in helper (not SDK API): runs one FadeOutChildren on the engine clock.</summary>
internal sealed class WJFadeOutChildren : MonoBehaviour
{
	List<UIWidget> mWidgets = new List<UIWidget>();
	List<float> mStartAlphas = new List<float>();
	float mDuration;
	float mElapsed;
	bool mDeactivateAtEnd;
	bool mRunning;

	public void Begin(float duration, bool deactivateAtEnd, bool includeSelf)
	{
		mDuration = duration;
		mDeactivateAtEnd = deactivateAtEnd;
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
		for (int i = 0; i < widgets.Length; i++)
		{
			if (!includeSelf && widgets[i].gameObject == gameObject)
			{
				continue;
			}
			mWidgets.Add(widgets[i]);
			mStartAlphas.Add(widgets[i].alpha);
		}
		mRunning = true;
		if (mDuration <= 0f)
		{
			Step(0f);
		}
	}

	void Update()
	{
		if (mRunning)
		{
			Step(Time.deltaTime);
		}
	}

	void Step(float dt)
	{
		mElapsed += dt;
		float k = mDuration > 0f ? 1f - mElapsed / mDuration : 0f;
		if (k < 0f)
		{
			k = 0f;
		}
		for (int i = 0; i < mWidgets.Count; i++)
		{
			if (mWidgets[i] != null)
			{
				mWidgets[i].alpha = mStartAlphas[i] * k;
			}
		}
		if (k <= 0f)
		{
			mRunning = false;
			Destroy(this);
			if (mDeactivateAtEnd)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
