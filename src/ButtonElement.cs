/*
 * Wraps a prefab's child UIButton so its clicks call one ED_Void callback. Create instantiates the
 * prefab, attaches this component and sets OnClick; the side overload also places it via the
 * KeepSideWidget base.
 */
using UnityEngine;
using Holoville.HOTween;

public class ButtonElement : KeepSideWidget
{
	public ED_Void OnClick;

	protected UIButton mButton;

	public static ButtonElement Create(string prefabName,
		GameObject parent, ED_Void onclick)
	{
		ButtonElement ret = WJUtils.InstantiatePrefab(prefabName, parent, true).AddComponent<ButtonElement>();
		ret.OnClick = onclick;
		return ret;
	}

	public static ButtonElement Create(string prefabName,
		UIAnchor.Side side, ED_Void onclick)
	{
		ButtonElement ret = WJUtils.InstantiatePrefab(prefabName).AddComponent<ButtonElement>();
		ret.OnClick = onclick;
		ret.PlaceToSide(side, false);
		return ret;
	}

	public bool CanTouch 
	{ 
		get
		{
			return mButton.isEnabled;
		}
		set
		{
			mButton.isEnabled = value;
		}
	}

	void Awake()
	{
		mButton = gameObject.GetComponentInChildren<UIButton>();
		// ClickButton reads OnClick at click time, so the callback that Create assigns after
		// AddComponent is still used.
		mButton.onClick.Add(new EventDelegate(this, "ClickButton"));
	}

	protected void ClickButton()
	{
		if (OnClick != null)
		{
			OnClick();
		}
	}
}
