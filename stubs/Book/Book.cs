// Stand-in for the page-curl photo album Book (global namespace) that the Photo scene shows.
// Nothing is drawn. It keeps its open spread: currentPage is the left page of the spread shown
// (0, 2, 4, ...), from 0 to TotalPageCount (host-settable). A drag across it turns one spread (2
// pages): leftward forward, rightward back. The drag arrives as NGUI's messages OnPress(true),
// OnDragStart, OnDrag(delta), OnDragEnd. bigImage is the enlarged-photo object, closed while its
// scale is zero (a closed one is made under the book when the host gives none): a tap on the book
// (NGUI's OnClick, a touch with no page-turning drag) opens it at scale one, the next tap closes it.
using UnityEngine;

public class Book : MonoBehaviour
{
	/// <summary>Pages one turn moves by (a spread).</summary>
	public const int PagesPerTurn = 2;
	/// <summary>Horizontal drag, in pixels, that turns a page.</summary>
	public float turnDistance = 10f;

	public int currentPage;
	public GameObject bigImage;

	[SerializeField]
	int mTotalPageCount = 16;
	float mDragX;

	/// <summary>Number of pages in the album (host-settable).</summary>
	public int TotalPageCount
	{
		get { return mTotalPageCount; }
		set
		{
			mTotalPageCount = value < 0 ? 0 : value;
			currentPage = Clamp(currentPage);
		}
	}

	void Awake()
	{
		if (bigImage == null)
		{
			bigImage = new GameObject("bigImage");
			bigImage.transform.SetParent(transform, false);
			bigImage.transform.localScale = Vector3.zero;
		}
	}

	/// <summary>Shows the next spread; nothing at the end.</summary>
	public void TurnForward()
	{
		currentPage = Clamp(currentPage + PagesPerTurn);
	}

	/// <summary>Shows the previous spread; nothing at the start.</summary>
	public void TurnBack()
	{
		currentPage = Clamp(currentPage - PagesPerTurn);
	}

	int Clamp(int page)
	{
		if (page > mTotalPageCount)
		{
			page = mTotalPageCount;
		}
		if (page < 0)
		{
			page = 0;
		}
		return page;
	}

	void OnPress(bool pressed)
	{
		if (pressed)
		{
			mDragX = 0f;
		}
	}

	void OnDragStart()
	{
		mDragX = 0f;
	}

	void OnDrag(Vector2 delta)
	{
		mDragX += delta.x;
	}

	void OnClick()
	{
		bool open = bigImage.transform.localScale != Vector3.zero;
		bigImage.transform.localScale = open ? Vector3.zero : Vector3.one;
	}

	void OnDragEnd()
	{
		if (mDragX <= -turnDistance)
		{
			TurnForward();
		}
		else if (mDragX >= turnDistance)
		{
			TurnBack();
		}
		mDragX = 0f;
	}
}
