/*
 * Handles the snapshot screen's buttons by their names. Share, email and save to album each use
 * the last screenshot saved through WJUtils. Close raises OnClickClose, and save first shows a
 * confirmation box whose OK raises OnClickSave.
 */
using UnityEngine;

public class Snapshot : MonoBehaviour
{
    public event ED_Void OnClickClose;
	public event ED_Void OnClickSave;
    void OnSnapshotButtonClick()
    {
        string clickButtonName = UIButton.current.name;
        if (clickButtonName == "ButtonShare")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.SharePhoto(WJUtils.SaveLastScreenshot(false), string.Empty, "YOUR_FACEBOOK_APP_ID");
        }
        else if (clickButtonName == "ButtonEmail")
        {
            Common.PlaySoundEffect("Common:button");
            WJUtils.SendEMail("|公主的梦幻舞会!|找到一个很好玩的儿童游戏，赶快下载下来玩玩吧!\n\n 这是下载地址: http://appstore.huawei.com/app/YOUR_APP_ID|" + WJUtils.SaveLastScreenshot(false));
        }
        else if (clickButtonName == "ButtonPhotos")
        {
            Common.PlaySoundEffect("Common:button");
			WJUtils.SaveLastScreenshotToSystemAlbum("DancingParty");
        }
        else if (clickButtonName == "ButtonClose")
        {
            Common.PlaySoundEffect("Common:close");
            if (OnClickClose != null)
                OnClickClose();
        }
		else if(clickButtonName == "ButtonSave")
		{
			Common.PlaySoundEffect("Common:button");
			// The OnClickSave handler list is copied onto the box's OK event at click time, so
			// handlers added later never reach that box.
			NormalPopupBox.ShowDialog().OnClickOk += OnClickSave;
		}
    }
}
