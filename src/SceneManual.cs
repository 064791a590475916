/*
 * Drives the manual scene, in which the player builds a dance sequence on a DisplayBar from items
 * in a ScrollLayer, then watches it and adds effects from a second container layer. init wires the
 * layer and bar callbacks, slides the widgets in, then registers named GameUtils events. Click and
 * drag handlers read state to decide whether an item goes onto the bar or triggers a particle
 * effect. Entering DANCE starts the recorded order, hides the next button, and slides out and
 * destroys the bar and the item layer.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/*手动模式场景*/
/// <summary>
/// Scene controller for the arrange, dance and firework flow. state starts at ARRANGE and only
/// OnClickNext advances it, one step per call.
/// </summary>
public class SceneManual : SceneBase {

	public enum DanceState {
		ARRANGE,
		DANCE,
		FIREWORK
	}
	/// <summary>
	/// Minimum number of bar items before the next button appears during ARRANGE; with 4, three
	/// items keep it hidden and a fourth shows it.
	/// </summary>
	public int enableNextNum = 4;
	public GameObject record;
	public DirectorManual roleController;
	public ScrollLayer scrollLayer;
	public ScrollLayer container;
	public DisplayBar bar;

	
	private DanceState state;
	/// <summary>
	/// Bar slot last reported by bar.isCollided during a drag; OnMoveEnd and Onback read it, so a
	/// drop only lands if the final move frame overlapped a slot.
	/// </summary>
	private BarItem data;

	protected override void Start ()
	{
		GameUtils.ASSERT (record != null, "record null");
		GameUtils.ASSERT (scrollLayer != null, "scrollLayer null");
		
		GameUtils.ASSERT (container != null, "container null");
		
		GameUtils.ASSERT(bar != null, "bar null");
		GameUtils.ASSERT (roleController != null, "roleController null");
		base.Start ();
	}
	
	public void Continue ()
	{
		// Waits half a second, then activates the FireWork object and starts the role's firework.
		Schedule.scheduleOnce(gameObject, (a) => {
			PrefabSingleton<ActiveObject>.Instance.ActiveGameObject("FireWork");
			roleController.DoFirework ();
		}, 0.5f);
		
	}
	
	protected override void init ()
	{
		sideEvent ();

		addEvent();
	}
	
	void danceState ()
	{
		// bar.getOrder is read here, before the bar is destroyed further down.
		roleController.startDance (bar.getOrder (), GameProgressData.CurrentVideoIndex);
		bar.Enabled = false;
		scrollLayer.Enabled = false;
		pbase.HideNextButton (null, 0.9f);
		roleController.PlayCameraAni("CameraFlash");
		KeepSideWidget kk = bar.gameObject.GetComponent<KeepSideWidget> ();
		// The bar and the scroll layer are destroyed in their slide-out callbacks, so code running
		// in DANCE must not touch bar or scrollLayer.
		kk.MoveOut (0.5f, Ease.InOutBack, (KeepSideWidget) => {
			Destroy(bar.gameObject);
		}, 0.4f);
		bar.stopSliderAnimation();
		kk = scrollLayer.gameObject.GetComponent<KeepSideWidget> ();
		kk.MoveOut(0.5f, Ease.InOutBack, (KeepSideWidget) => {
			Destroy(scrollLayer.gameObject);
		}, 0f);
	}
	
	void addEvent ()
	{
		PrefabSingleton<GameUtils>.Instance.addEvent ("enableScroll", () => {
			scrollLayer.Enabled = true;
		});
		
		PrefabSingleton<GameUtils>.Instance.addEvent ("disableScroll", () => {
			scrollLayer.Enabled = false;
		});
		
		PrefabSingleton<GameUtils>.Instance.addEvent ("showNextButton", () => {
			switchNextButton ();
		});
		
		// autoDance flashes the record object and slides in the container layer, whose items route
		// to ClickContainer while in DANCE.
		PrefabSingleton<GameUtils>.Instance.addEvent ("autoDance", () => {
			roleController.autoDance ();
			GameUtils.Flash(record, true, 0.2f, 0.5f, true);
			container.gameObject.SetActive(true);
			KeepSideWidget kk = container.gameObject.GetComponent<KeepSideWidget> ();
			kk.MoveIn (0.5f, Ease.InOutBack, (sender) => {
				
			});
		});
		
		// On DanceEnd the record object fades out, ShowSavePop is raised, and the container is
		// disabled, slid out and destroyed.
		PrefabSingleton<GameUtils>.Instance.addEvent ("DanceEnd", () => {
			WJNGUITools.FadeOutChildren(record, 0.2f, true, true);
			PrefabSingleton<GameUtils>.Instance.invokEvent("ShowSavePop");
			container.Enabled = false;
			KeepSideWidget kk = container.gameObject.GetComponent<KeepSideWidget> ();
			kk.MoveOut (0.5f, Ease.InOutBack, (KeepSideWidget) => {
				Destroy(container.gameObject);
			});
		}
		);
	}
	
	void sideEvent ()
	{
		//场景内容的绑定
		bar.changeCallBack += roleController.dance;
		// The item layer and the container share OnClickItem; the current state, not the sender's
		// layer, picks the handler.
		scrollLayer.OnItemClick += OnClickItem;
		
		scrollLayer.OnItemDraMove += OnMovingItem;
		scrollLayer.OnItemMoveEnd += OnMoveEnd;
		scrollLayer.OnItemBack += Onback;
		container.OnItemClick += OnClickItem;
		
		//滑动的动画开启
		KeepSideWidget kk = bar.gameObject.GetComponent<KeepSideWidget> ();
		
		// Widgets are first placed off-screen at one side, then slide in after a delay; when the
		// scroll layer's slide finishes, it also activates the Tip object.
		if (kk) {
			kk.PlaceToSide (UIAnchor.Side.Top, false);
			kk.MoveIn (0.5f, Ease.InOutBack, null, 3.4f);
		}
		
		kk = scrollLayer.gameObject.GetComponent<KeepSideWidget> ();
		if (kk) {
			kk.PlaceToSide (UIAnchor.Side.Right, false);
			kk.MoveIn (0.5f, Ease.InOutBack, (sender) => {
				scrollLayer.MoveComplete ();
				PrefabSingleton<ActiveObject>.Instance.ActiveGameObject ("Tip");
			}, 3);
		}
		
		// The container is only parked at the right here; autoDance slides it in later.
		kk = container.gameObject.GetComponent<KeepSideWidget> ();
		if (kk) {
			kk.PlaceToSide (UIAnchor.Side.Right, false);
		}
	}

	void switchNextButton ()
	{
		switch (state) {
		case DanceState.ARRANGE:
			if (bar.getCurrentItemNum () >= enableNextNum) {
				pbase.ShowNextButton ();
			} else {
				pbase.HideNextButton ();
			}
			break;
		case DanceState.DANCE:
			pbase.ShowNextButton ();
			break;
		default:
			break;
		}
	}
	
	void ClickLayer (ScrollLayer layer, ScrollItem sender)
	{
		layer.RefreshCurScrollList ();
		// Once the bar is full, further clicks do nothing, so no preview dance or sound plays.
		if (!bar.isFull ()) {
			// The bar's slider duration comes from the clicked animation before changeItemClick
			// adds its icon.
			bar.currentSliderDuration = roleController.getAnimationDuration(sender.index);
			bar.changeItemClick (sender.CloneIcon (false).gameObject, sender.index);
			roleController.dance (sender.index, true);
			switchNextButton ();
			PrefabSingleton<GameUtils>.Instance.invokEvent ("ResetTip");
			
			roleController.followCamera.SmoothFactor = 1.5f;
			
			Common.StopSoundEffect("Enter:P003");
			if (GameUtils.Hit()) {
				Common.PlaySoundEffect("P003:004");
			}
			
			
		}
	}
	
	void ClickContainer (ScrollLayer layer, ScrollItem sender)
	{
		container.RefreshCurScrollList ();		
		roleController.playParticle(sender.key);
		// Toggles a trailing "a" on the sprite name: "star" becomes "stara", and "stara" returns
		// to "star" by cutting at the last "a".
		if (!sender.mIcon.spriteName.EndsWith("a")) {
			sender.mIcon.spriteName += "a";
		} else {
			sender.mIcon.spriteName = sender.mIcon.spriteName.Substring(0, sender.mIcon.spriteName.LastIndexOf("a"));
		}
	}
	
	void OnClickItem (ScrollItem sender)
	{
		// New and Normal items act and lose their new marker; GetFree items set isLockState and
		// start a reward video; Locked items open the mini store; any other state does nothing.
		if (sender.CurState == ScrollItem.State.New || sender.CurState == ScrollItem.State.Normal) {
			scrollLayer.SetIsNewSign(sender.Template.key, false);
			switch (state) {
			case DanceState.ARRANGE:
				ClickLayer(scrollLayer, sender);
				break;
			case DanceState.DANCE:
				ClickContainer(container, sender);
				break;
			default:
				break;
			}
		} else if (sender.CurState == ScrollItem.State.GetFree) {
			sender.isLockState = true;
			WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey, true);
		} else if (sender.CurState == ScrollItem.State.Locked) {
			Store.ShowMiniStore(Store.StoreType.Dance);
		} else {
			//no callback
		}
	}
	
	void OnMovingItem (ScrollItem sender, Vector3 collisionPos)
	{
		if (sender.CurState == ScrollItem.State.New || sender.CurState == ScrollItem.State.Normal) {
			scrollLayer.SetIsNewSign(sender.Template.key, false);
		}
		// data is refreshed on every drag frame, so it holds the last collision result.
		data = bar.isCollided ();
	}
	
	bool OnMoveEnd (ScrollItem sender, Vector3 collisionPos)
	{
		// Returning true tells the layer that the drop hit a slot.
		return data != null;
	}
	
	void Onback (ScrollItem sender)
	{
		// Onback always previews the dance but writes into the bar only when a slot was hit.
		if (data) {
			bar.changeItem (sender.mIcon.gameObject, data, sender.index);
			bar.currentSliderDuration =roleController.getAnimationDuration(sender.index);
			sender.CloneIcon (true);
		}
		roleController.dance (sender.index, true);
		switchNextButton ();
	}
	
	/// <summary>
	/// ARRANGE moves to DANCE and sets up the dance; DANCE moves to FIREWORK and loads the Select
	/// scene; later calls do nothing.
	/// </summary>
	public void OnClickNext ()
	{
		switch (state) {
		case DanceState.ARRANGE:
			state = DanceState.DANCE;
			danceState ();
			break;
		case DanceState.DANCE:
			state = DanceState.FIREWORK;
			pbase.GotoScene("Select", "LoadingScene");
			break;
		default:
			break;
		}
	}

}
