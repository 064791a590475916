/*
 * A popup dialog with a single Ok button. ShowDialog loads its prefab under the "UI Root" object
 * and shows it, and pressing Ok hides it and then raises OnClickOk.
 */
using UnityEngine;

public class NormalPopupBox : PopupBoxBase {
	
	protected UIButton mBtnOk;
	
	//Common
	public static NormalPopupBox ShowDialog()
	{
		GameObject root = GameObject.Find("UI Root");
		GameObject go = NGUITools.AddChild(root, Resources.Load("UI/Prefabs/NormalPopupBox") as GameObject);
		go.GetComponent<NormalPopupBox>().Show(null, PopupMode.ScaleOutbackWithAlpha);
		return go.GetComponent<NormalPopupBox>();
	}
	
	protected override void SuperAwake()
	{
		base.SuperAwake();
		mBtnOk = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "Ok").GetComponent<UIButton>();
		mBtnOk.onClick.Add(new EventDelegate(OnClickClose));
	}

	//Delegate
	public event ED_Void OnClickOk;
	
	//Event
	protected void OnClickClose()
	{
		// OnClickOk is raised inside the Hide callback, so it runs only when Hide calls back, and
		// it is skipped if nothing subscribed.
		Hide(delegate() {
			if (OnClickOk != null) OnClickOk();
		}, true);
	}
}
