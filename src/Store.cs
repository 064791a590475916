/*
 * Opens a store popup from a prefab under the UI root's Screen_Center. This is either the main
 * store or a mini store whose single StoreItem is renamed to a StoreType so it shows that product.
 * Each StoreItem registers with its parent Store, starts a purchase on click, and sends the reply
 * to Store.OnNotifyIapCallback. On a purchase, or on a restore returning "R", every item is marked
 * dirty so OnDoRefresh redraws it, OnStorePurchasedCallback fires, and the store closes itself a
 * second later once everything is owned. Ads are hidden while it shows if they were visible at
 * creation.
 */
using UnityEngine;
using System.Collections.Generic;

public class Store : PopupBoxBase
{
    public delegate void EventStore();
    /// <summary>
    /// These events are static, so subscribers stay attached across store instances until they
    /// remove themselves.
    /// </summary>
    public static event EventStore OnHide;
	public static event EventStore OnStorePurchasedCallback;
    public enum StoreType
    {
        GetAll = 0,     // 获取全部内容.
		NoAds,			// 内购去广告.
        OutFit,         // 更多服装.
        MakeUp,         // 更多化妆.
        Dance,          // 更多舞蹈.
    };

	[HideInInspector]
	public List<StoreItem> StoreItems = new List<StoreItem>();


	/// <summary>
	/// The two tags tell purchase replies apart from restore replies in the shared callback.
	/// </summary>
	public const int RESTORE_TAG = 9001;
	public const int PURCHASED_TAG = 9002;

	protected bool mIsAdsVisible = false;

	protected UIButton mBtnRestore;
	protected UIButton mBtnBuyAll;
	protected UIButton mBtnClose;
    
	public static void NotifyPurchasedCallback()
	{
		if(OnStorePurchasedCallback != null)
			OnStorePurchasedCallback();
	}

    public static void ShowMainStore()
    {
        Create("UI/Prefabs/Base/Store");
    }
    public static void ShowMiniStore(StoreType type)
    {
        Store store = Create("UI/Prefabs/Base/MiniStore");
        GameObject obj = WJUtils.FindGameObjectByNameInAllChildren(store.gameObject, "StoreItem");
        // The rename matters because StoreItem looks up its StoreTemplate by gameObject.name; for
        // example, StoreType.Dance becomes "Dance".
        obj.name = type.ToString();
    }
    protected static Store Create(string prefabName)
    {
        GameObject root = GameObject.Find("UI Root/Screen_Center");
        GameObject obj = WJUtils.InstantiatePrefab(prefabName, root, true);

        return obj.GetComponent<Store>();
    }
    protected override void SuperAwake()
    {
        base.SuperAwake();
        Init();

		// This is read before Show, so OnBeginShow and OnHidedOver both act on the ad state from
		// creation time.
		mIsAdsVisible = WJUtils.IsAdsVisible();
        Show(null, PopupMode.ScaleOutbackWithAlpha);
    }

    protected override void SuperStart()
    {
        base.SuperStart();
        transform.localPosition = new Vector3(0f, 0f, -500f);
    }

    protected override void OnBeginShow()
    {
        base.OnBeginShow();
		if(mIsAdsVisible)
        	WJUtils.HideAds();
    }

    protected override void OnHidedOver()
    {
        base.OnHidedOver();
		if(mIsAdsVisible)
        	Common.ShowAdsLastPos();
    }

    protected void OnClickRestore()
    {
        WJUtils.InAppRestore(RESTORE_TAG, OnNotifyIapCallback);
    }

    protected void OnClickClose()
    {
        // Cancels any pending auto-close, so a manual close and the delayed Invoke don't both hide
        // the store.
        CancelInvoke("OnClickClose");
        Hide(() => {
            if (OnHide != null)
                OnHide();
			}, true);
    }

    protected void OnClickBuyAll()
    {
        // The store hides itself first and then opens the main store, for example when leaving a
        // mini store.
        Hide(() => { 
			ShowMainStore(); 
		}, true);
    }

    public void OnNotifyIapCallback(int callbackTag, string callbackValue)
    {
        // The reply is accepted for any purchase result value, but for a restore only when the
        // value is "R"; any other reply is ignored.
        if (callbackTag == PURCHASED_TAG || (callbackTag == RESTORE_TAG && callbackValue == "R"))
        {
            for(int i = 0; i < StoreItems.Count; i++)
            {
                StoreItems[i].Dirty();
            }

			if(OnStorePurchasedCallback != null)
				OnStorePurchasedCallback();

			if(Common.IsInAppPurchased())
			{
				// Cancelling before invoking restarts the one-second timer, so repeated callbacks
				// close the store only once.
				CancelInvoke("OnClickClose");
				Invoke("OnClickClose", 1f);
			}
        }
    }

    protected void Init()
    {
		mBtnClose = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Close").GetComponent<UIButton>();
        mBtnClose.onClick.Add(new EventDelegate(OnClickClose));

		// Restore and BuyAll are optional and wired only when found, but Close must exist.
		GameObject obj = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Restore");
		if(obj != null)
		{
			mBtnRestore = obj.GetComponent<UIButton>();
			mBtnRestore.onClick.Add(new EventDelegate(OnClickRestore));
		}

		obj = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BuyAll");
		if(obj != null)
		{
			mBtnBuyAll = obj.GetComponent<UIButton>();
			mBtnBuyAll.onClick.Add(new EventDelegate(OnClickBuyAll));
		}

		// The restore button is wired and then hidden.
		if(mBtnRestore != null)
			mBtnRestore.gameObject.SetActive(false);
    }
}

public class StoreItem : DirtyObject
{
	protected UISprite mBackground;
	protected UILabel mPrice;
	protected UISprite mPurchased;
	protected UIButton mButton;
	public Store TargetStore;

	void Start()
	{
		TargetStore = NGUITools.FindInParents<Store>(gameObject);
		mBackground = GetComponent<UISprite>();
		mPrice = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Price").GetComponent<UILabel>();
		mPurchased = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Purchased").GetComponent<UISprite>();
		mButton = GetComponent<UIButton>();
		mButton.onClick.Add(new EventDelegate(this, "OnClickBuy"));
		// Registration lets the parent Store mark this item dirty after a purchase. It needs a
		// Store somewhere above this object.
		TargetStore.StoreItems.Add(this);
	}

	protected void OnClickBuy()
	{
		StoreTemplate temp = StoreTemplate.Tem(gameObject.name);
		// The callback plays sounds and forwards the reply whatever its value, and Store decides
		// whether it counts.
		WJUtils.InAppPurchase(Store.PURCHASED_TAG, temp.IapId, (int callbackTag, string callbackValue) => {
			Common.PlaySoundEffect("Common:013");
			string name = gameObject.name;
			if(name == "GetAll")
			{
				Common.PlaySoundEffect("Common:015");
			}
			else if(name == "NoAds")
			{
				Common.PlaySoundEffect("Common:014");
			}
			else if(name == "OutFit")
			{
				Common.PlaySoundEffect("Common:014");
			}
			else if(name == "MakeUp")
			{
				Common.PlaySoundEffect("Common:014");
			}
			else if(name == "Dance")
			{
				Common.PlaySoundEffect("Common:014");
			}

			TargetStore.OnNotifyIapCallback(callbackTag, callbackValue);
		});
	}

	protected override void OnDoRefresh ()
	{
		base.OnDoRefresh ();

		StoreTemplate temp = StoreTemplate.Tem(gameObject.name);
		mBackground.spriteName = temp.Icon;
		mBackground.MakePixelPerfect();
		mButton.disabledSprite = temp.Icon;
		mButton.normalSprite = temp.Icon;
		mButton.hoverSprite = temp.Icon;
		mButton.pressedSprite = temp.Icon;
		bool isPurchased = false;
		// The purchased state is chosen by template key. OutFit, MakeUp and Dance pass both their
		// own IapId and GetAll's to IsInAppPurchased.
		if(temp.key == "GetAll")
		{
			isPurchased = Common.IsInAppPurchased();
		}
		else if(temp.key == "NoAds")
		{
			isPurchased = WJUtils.IsAdsRemoved();
            isPurchased = true;
		}
		else if(temp.key == "OutFit")
		{
			isPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("OutFit").IapId, StoreTemplate.Tem("GetAll").IapId);
		}
		else if(temp.key == "MakeUp")
		{
			isPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("MakeUp").IapId, StoreTemplate.Tem("GetAll").IapId);
		}
		else if(temp.key == "Dance")
		{
			isPurchased = WJUtils.IsInAppPurchased(StoreTemplate.Tem("Dance").IapId, StoreTemplate.Tem("GetAll").IapId);
		}

        else
        {
            // An unknown name logs an error and is shown as not purchased.
            Debug.LogError("商店项名字错误，不是一个商店项！！！");
        }
		// A purchased item loses its collider so it can't be bought again, and a badge replaces
		// the price. Otherwise the price is fetched by IapId.
		if(isPurchased)
		{
            collider.enabled = false;
            mPurchased.gameObject.SetActive(true);
            mPrice.gameObject.SetActive(false);
		}
		else
		{
            collider.enabled = true;
            mPurchased.gameObject.SetActive(false);
            mPrice.gameObject.SetActive(true);
            mPrice.text = Common.GetProductPriceByIapId(temp.IapId);
		}
	}
}
