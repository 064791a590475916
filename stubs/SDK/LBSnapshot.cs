// Stand-in for the company SDK's snapshot UI part LBSnapshot (global namespace), on the project's
// Snapshot prefab: it becomes Current, keeps the prefab's content (its direct children) hidden
// until ShowSnapshot shows it with the captured picture, and hides it again when the prefab's
// "ButtonClose" button is clicked (after the project's own handler) or Hide is called.
using UnityEngine;

public class LBSnapshot : MonoBehaviour
{
	static LBSnapshot sCurrent;

	bool mShowing;

	/// <summary>The snapshot part that woke last (found in the scene if none woke yet).</summary>
	public static LBSnapshot Current
	{
		get
		{
			if (sCurrent == null)
			{
				sCurrent = Object.FindObjectOfType<LBSnapshot>();
			}
			return sCurrent;
		}
	}

	/// <summary>Whether the snapshot content is on screen.</summary>
	public bool IsShowing
	{
		get { return mShowing; }
	}

	void Awake()
	{
		sCurrent = this;
		GameObject close = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ButtonClose");
		UIButton button = close != null ? close.GetComponent<UIButton>() : null;
		if (button != null)
		{
			if (button.onClick == null)
			{
				button.onClick = new System.Collections.Generic.List<EventDelegate>();
			}
			button.onClick.Add(new EventDelegate(Hide));
		}
		SetContentActive(false);
	}

	void OnDestroy()
	{
		if (ReferenceEquals(sCurrent, this))
		{
			sCurrent = null;
		}
	}

	/// <summary>Shows the prefab's content with the captured picture.</summary>
	public void ShowSnapshot(Texture2D tex)
	{
		EngineHost.Print("[sdk] LBSnapshot.ShowSnapshot(" + (tex != null ? tex.name : "null") + ")");
		mShowing = true;
		SetContentActive(true);
	}

	/// <summary>Hides the content again.</summary>
	public void Hide()
	{
		mShowing = false;
		SetContentActive(false);
	}

	void SetContentActive(bool active)
	{
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
		{
			t.GetChild(i).gameObject.SetActive(active);
		}
	}
}
