/*
 * Popup that either saves the role data or skips saving, then closes itself and continues the
 * manual scene.
 */
using UnityEngine;

public class SavePop : NullPop {

	public SceneManual manual;

	protected override void SuperAwake() {
		base.SuperAwake();
		if(!manual) {
			Debug.LogError("No Manual");
		}
	}
	
	public void SaveVideo() {
		manual.roleController.saveData();
		Hide(()=>{manual.Continue();}, true);
	}
	
	public void CancelSave() {
		Hide(()=>{manual.Continue();}, true);
	}
}
