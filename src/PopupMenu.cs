/*
 * Connects the shared LBPopupMenu to the game. On Start it subscribes to the menu's open and close
 * events and to the store's purchase notice, and it removes the store and more-games buttons when
 * they do not apply. Button clicks become this component's events or direct calls. Opening the
 * menu shows a full-screen mask and fades it to 30% black; touching the mask closes the menu, and
 * closing fades the mask out and deactivates it when the fade ends. LBPopupMenu.Current must
 * already be set when Start runs.
 */
using UnityEngine;
using Holoville.HOTween;

public class PopupMenu : MonoBehaviour
{
    public delegate void EventParamNull();
    public event EventParamNull OnClickGoHome;
	public event EventParamNull OnClickTakePhoto;
	public event EventParamNull OnPurchased;

	public event EventParamNull OnMenuOpen;
	public event EventParamNull OnMenuClose;

	/// <summary>
	/// A full-screen touch catcher made in CreateMaskSprite. It stays inactive and disabled while
	/// the menu is closed.
	/// </summary>
	protected DragObject mMask;
    
    void Start()
    {
		Store.OnStorePurchasedCallback += OnStoreCallback;

		LBPopupMenu.Current.OnCloseMenu += OnClosePopupMenu;
		LBPopupMenu.Current.OnOpenMenu += OnOpenPopupMenu;

		CreateMaskSprite();

		// The store button goes when in-app content is already owned or when
		// GameUtils.IsSpecialIos returns true.
		if(Common.IsInAppPurchased() || GameUtils.IsSpecialIos())
		{
			LBPopupMenu.Current.RemoveButton("but_store");
		}
		if (!WJUtils.IsMoreGameEnabled())
		{
			LBPopupMenu.Current.RemoveButton("but_mgame");
		}
    }

	void OnDestroy()
	{
		Store.OnStorePurchasedCallback -= OnStoreCallback;
	}

	void CreateMaskSprite()
	{
		UISprite sprite = NGUITools.AddSprite(gameObject, LBPopupMenu.Current.ButtonAtlas, "none");
		// Sitting 50 depth below the menu buttons keeps the mask under them, so it only takes
		// touches that miss the buttons.
		sprite.depth = LBPopupMenu.Current.ButtonDepth - 50;
		sprite.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		mMask = sprite.gameObject.AddComponent<DragObject>();
		mMask.NoTouchEffect = true;
		mMask.CanDragMove = false;
		mMask.TouchIncreaseZorder = 0;
		// A scale of 2999 stretches the sprite far past the screen, so a touch anywhere outside
		// the buttons lands on it. Zero alpha keeps it invisible until the open fade.
		mMask.transform.localScale = new Vector3(2999, 2999, 1);
		mMask.gameObject.SetActive(false);
		//Can also disable this script to close it.
		mMask.enabled = false;
		mMask.OnTouchBegin += OnTouchMaskSprite;
		mMask.name = "Mask";
	}

	bool OnTouchMaskSprite (DragObject sender)
	{
		// Any touch on the mask closes the menu with true, while the store button path passes
		// false.
		LBPopupMenu.Current.CloseMenu(true);
		mMask.RemoveEventFocus();
		return true;
	}

	void OnOpenPopupMenu()
	{
		mMask.enabled = true;
		mMask.gameObject.SetActive(true);
		UISprite maskSprite = mMask.GetComponent<UISprite>();
		// Killing the running close fade first stops its completion callback from deactivating the
		// mask that was just shown.
		HOTween.Kill(maskSprite);
		TweenParms parms = new TweenParms();
		parms.Prop("color", new Color(0, 0, 0, 0.3f));
		HOTween.To(maskSprite, 0.3f, parms);

		if(OnMenuOpen != null)
			OnMenuOpen();
	}

	void OnClosePopupMenu()
	{
		UISprite maskSprite = mMask.GetComponent<UISprite>();
		HOTween.Kill(maskSprite);
		TweenParms parms = new TweenParms();
		parms.Prop("color", new Color(0, 0, 0, 0f));
		// The mask is deactivated only in the completion callback, after the fade to transparent
		// finishes.
		parms.OnComplete(delegate(){
			mMask.enabled = false;
			mMask.gameObject.SetActive(false);
		});
		HOTween.To(maskSprite, 0.3f, parms);

		if(OnMenuClose != null)
			OnMenuClose();
	}

	/// <summary>
	/// The purchase notice is always forwarded. The store button is removed only when
	/// IsInAppPurchased reports the full purchase, so a partial purchase keeps it.
	/// </summary>
	void OnStoreCallback()
	{
		if(OnPurchased != null)
			OnPurchased();

		if(Common.IsInAppPurchased())
		{
			LBPopupMenu.Current.RemoveButton("but_store");
		}
	}

    /// <summary>
    /// Dispatches on the clicked button's name. An unknown name does nothing, and only some
    /// branches play the click sound.
    /// </summary>
    public void OnPopupMenuClick(LBPopupMenu popupMenu)
    {
        string clickButtonName = UIButton.current.name;
		if(clickButtonName == "but_take_photo")
		{
			if(OnClickTakePhoto != null)
				OnClickTakePhoto();
		}
		else if(clickButtonName == "but_home")
		{
			Common.PlaySoundEffect("Common:button");
			if(OnClickGoHome != null)
				OnClickGoHome();
		}
		else if(clickButtonName == "but_store")
		{
			Store.ShowMainStore();
			LBPopupMenu.Current.CloseMenu(false);
		}
        else if (clickButtonName == "but_menu_open")
        {
            Common.PlaySoundEffect("Common:button");
        }
        else if (clickButtonName == "but_mic_o")
        {
            Common.PlaySoundEffect("Common:button");
        }
        else if (clickButtonName == "but_mgame")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.ShowMoreGameDialog("YOUR_APP_ID", "market://search?q=lorvaria&c=apps");
        }
        else if (clickButtonName == "but_info")
        {
            InfoDialog.ShowDialog();
        }
        else if (clickButtonName == "but_gamecenter")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.GameCenterShowLeaderBoard();
        }
    }
}
