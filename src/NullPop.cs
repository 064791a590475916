/*
 * Popup that shows itself when the "Show" plus its object name event fires, if clicking is
 * allowed.
 */
using UnityEngine;

public class NullPop : PopupBoxBase {
	
	protected override void SuperAwake ()
	{
		base.SuperAwake ();
		PrefabSingleton<GameUtils>.Instance.addEvent("Show" + name, ()=> {
			if (canClick)				
				Show (null);
		});
	}
	
	public void CloseDestroy ()
	{
		Hide (null, true);
	}
	
	public void CloseHide ()
	{
		Hide (null);
	}
}
