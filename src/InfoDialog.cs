/*
 * Shows an info popup under UI Root and handles its buttons by name: close, link, gift-code
 * conversion, feedback email and rating prompt.
 */
using UnityEngine;

public class InfoDialog : PopupBoxBase
{	
	public static void ShowDialog ()
	{
		GameObject uiroot = GameObject.Find("UI Root");
		GameObject dialog = NGUITools.AddChild(uiroot, Resources.Load("UI/Base/Prefabs/InfoDialog") as GameObject);
		dialog.GetComponent<InfoDialog>().Show(null);
	}

	protected override void SuperAwake ()
	{
		base.SuperAwake();
		
		// The Facebook button is always hidden, and the convert button is shown but disabled once
		// Common.IsInAppPurchased reports a purchase.
		WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ButtonFacebook").SetActive(false);
		UIButton btnConvert = WJUtils.FindComponent<UIButton>(gameObject, "ButtonConvert");
		btnConvert.gameObject.SetActive(true);
		if (Common.IsInAppPurchased())
		{
			btnConvert.isEnabled = false;
		}
	}

	public void OnButtonClick ()
	{
		string button = UIButton.current.name;
		
		if (button == "ButtonClose")	{
			Hide(null, true);
		}
		else if (button == "ButtonFacebook")
		{
			WJUtils.OpenURL(Common.URL_FACEBOOK);
		}
		else if (button == "ButtonConvert")
		{
			// Registered before the gift-code screen opens. On success it unlocks GetAll, removes
			// ads, refreshes the Store buttons and disables this button, then clears itself so a
			// later success does not run it again.
			WJUtils.OnHuaWeiGiftCodeSuccessed = () => {
				// 设置内购已购买的标记。
				WJUtils.SetInAppPurchased(StoreTemplate.Tem("GetAll").IapId, true);
				
				// 去广告，移除广告。
				WJUtils.SetAdsRemoved(true);
				WJUtils.RemoveAds();

				// 刷新Store按钮状态
				Store.NotifyPurchasedCallback();
				
				// 将自己的按钮禁用掉。
				WJUtils.FindComponent<UIButton>(gameObject, "ButtonConvert").isEnabled = false;
				
				WJUtils.OnHuaWeiGiftCodeSuccessed = null;
			};

			WJUtils.OpenHuaWeiGiftCode();
		}
		else if (button == "ButtonEmail")
		{
			WJUtils.SendEMail(Common.EMAIL_FEEDBACK + WJUtils.GetThisAppVerName());
		}
		else if (button == "ButtonRate")
		{
			WJUtils.PromptForRating(Common.RATE_TITLE, Common.RATE_MESSAGE, Common.RATE_URL, Common.RATE_NEW_VERSION_RATE_AGAIN);
		}
	}
}
