/*
 * Runs the dress-up and photo page. A dress scroll list puts items on the princess role, and an
 * effect scroll list picks a pose that the action camera button turns into a snapshot. Initialize
 * wires the scroll, button, background-touch and random-idle callbacks. ChangeScroll slides one
 * list out to mExitPos and the other in to mEnterPos, and flips mIsShowDressScroll only when the
 * out-tween completes. Shared flags gate input: mCanClickCamera blocks list switches while a slide
 * runs, mCanMakeUp throttles dress taps, and mCanEffect with mIsEnablePose tracks a pose that
 * should end in a snapshot.
 */
using UnityEngine;
using DG.Tweening;

public class P002Scene : PMiniGame {
	protected ScrollContainer m_scrollContainer;
	protected ScrollLayer m_effectScrollLayer;

	/// <summary>
	/// Set once by CheckGameFinish after the first dress is put on. ScrollContainerMoveIn uses it
	/// to restore the Next button when returning from the effect list.
	/// </summary>
	protected bool mIsOkBtnShowd = false;
	/// <summary>
	/// False until a slide-in tween completes. The click handlers clear it, so repeated clicks
	/// cannot start a second ChangeScroll mid-slide.
	/// </summary>
	protected bool mCanClickCamera = false ;

	protected P002Role mRole;

	/// <summary>
	/// True while the effect list is on screen and false while the dress list is. ChangeScroll
	/// reads it to choose which list leaves.
	/// </summary>
	protected bool mIsShowDressScroll = false;

	protected GameObject mNextBtn;	

	protected ParticleSystem bgParticle;
	protected GameObject mActionCameraBtn;

	protected bool mCanMakeUp = true;

	/// <summary>
	/// Returned to the effect list through OnQueryEffect. It is reset to "photo01" each time the
	/// effect list slides in and set to the tapped item's key afterwards.
	/// </summary>
	protected string mCurEffectKey = string.Empty;
	protected bool mCanEffect = true;
	/// <summary>
	/// Armed by the action camera button. When the pose ends with it still set, PoseEnding or
	/// AniFinish takes the snapshot.
	/// </summary>
	protected bool mIsEnablePose = false;

	protected Vector3 mEnterPos = Vector3.zero;
	/// <summary>
	/// Both lists share these positions, with the exit position 500 units to the right of the dress
	/// list's starting position. For example, (200,0,0) gives an exit of (700,0,0).
	/// </summary>
	protected Vector3 mExitPos = Vector3.zero;

	protected Transform mCameraTransform;
	protected Vector3 mCameraNormal = Vector3.zero;
	protected Vector3 mCameraUp = Vector3.zero;
	protected Vector3 mCameraDown = Vector3.zero;

	/// <summary>
	/// This is a 1-based pose number used to build "aniShow0N". Tapping the item at index 0 sets it
	/// to 1, and ChangeScroll resets it to 1.
	/// </summary>
	protected int mActionIndex = 1;

	protected FingerTip mDressFingerTip;

	protected RandomIdleController randomIdleController;
	/// <summary>
	/// RandomAnimation picks from these clip names, but only while the role is in aniDressUpIdle.
	/// </summary>
	private string[] idleAnimationArr = new string[]{ "aniQueer", "aniHope", "aniYield", "aniWow", "aniAkimbo", "aniThinking" };  


	protected override void SuperAwake() {
		base.SuperAwake();
		this.Initialize();
	}		
		
	protected override void SuperStart() {
		base.SuperStart();
	}

	protected override void OnLoaded() {
		base.OnLoaded();
		ScrollContainerMoveIn();
	}

	protected override void OnExit() {
		base.OnExit();
	}

	protected override void SuperDestroy() {
		base.SuperDestroy();
	}

	protected override PageNumber GetPageNum() {
		return PageNumber.P002;
	}

	protected override void OnClickGoback() {
		GotoScene("P001", "LoadingScene");
		OnExit();
	}

	public void OnMagicCameraClick() {
		if (mCanClickCamera) {
			mCanClickCamera = false;
			ChangeScroll();
		}
	}

	public void OnReturnNormalCameraClick() {
		if (mCanClickCamera) {
			mCanClickCamera = false;
			ChangeScroll();
		}	
	}
		
	protected void Initialize() {
		// Runs from SuperAwake, before OnLoaded calls ScrollContainerMoveIn, which needs the role,
		// positions and finger tip set here.
		mRole = P002Role.Replace(GameObject.Find("princess"));
		mRole.OnPoseEnding += PoseEnding;
		mRole.OnAniFinish += AniFinish;

		mRole.PlayAnimation("aniDressUpIdle", 0.1f, 1, 1, true, 0);
		mRole.ShowShadow();


		GameObject uiRoot = GameObject.Find("UI Root");
		GameObject artNode = GameObject.Find("Art");

		m_scrollContainer =  uiRoot.FindGameObjectByNameInAllChildren("DressUpScrollContainer").GetComponent<ScrollContainer>();
		// These lambdas read mDressFingerTip, which is assigned further down. They only run on
		// later touches, so the field is set by then.
		m_scrollContainer.OnItemTouchBegin += (x) => { mDressFingerTip.EnableTip = false; };
		m_scrollContainer.OnItemTouchEnd += (x) => { mDressFingerTip.EnableTip = true; }; 
		m_scrollContainer.OnItemClick += this.OnSelectedItem;
		m_scrollContainer.OnItemDragOut += this.OnDragOutItem;
		m_scrollContainer.OnQueryItem += this.QueryScrollItemKeyByType;
		m_scrollContainer.OnTypeChange += this.OnTypeChange;


		mEnterPos = m_scrollContainer.transform.localPosition;
		mExitPos = mEnterPos + new Vector3(500f, 0f, 0f);

		m_effectScrollLayer = uiRoot.FindGameObjectByNameInAllChildren("EffectScrollLayer").GetComponent<ScrollLayer>();
		m_effectScrollLayer.OnItemClick += this.OnEffectSelectedItem;
		m_effectScrollLayer.OnItemDragOut += this.OnDragOutEffectItem;
		m_effectScrollLayer.OnQueryItem += this.OnQueryEffect;

		// Both lists start parked off screen at the exit position.
		m_scrollContainer.transform.localPosition = mExitPos;
		m_effectScrollLayer.transform.localPosition = mExitPos;

		mNextBtn = uiRoot.FindGameObjectByNameInAllChildren("NextSceneBtn");
		mNextBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickNextBtn"));

		mNextBtn.SetActive(false);


		GameObject gobackBtn =uiRoot.FindGameObjectByNameInAllChildren("Goback");
		gobackBtn.GetComponent<UISprite> ().spriteName = "but_goback";
		gobackBtn.GetComponent<UIButton> ().normalSprite = "but_goback";

		mActionCameraBtn = uiRoot.FindGameObjectByNameInAllChildren("ActionCameraBtn");
		mActionCameraBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickActionCameraBtn"));
		mActionCameraBtn.SetActive(false);

		bgParticle = Common.ShowParticles("Particles/home/click", uiRoot);
		// Created once and kept stopped; the background touch handlers move it and start or stop
		// it.
		bgParticle.Stop();

		NGUIEventDelegate bgd = artNode.FindGameObjectByName("BackGround").GetComponent<NGUIEventDelegate>();
		bgd.OnTouchBegin += OnTouchBgBegin;
		bgd.OnMoving += OnTouchBgMoving;
		bgd.OnTouchEnd += OnTouchBgEnd;

		mCameraTransform = artNode.FindGameObjectByName("Camera").GetComponent<Transform>();
		// OnTypeChange tweens the camera between this start position and the two marker positions.
		mCameraNormal = mCameraTransform.localPosition;
		mCameraUp = artNode.FindGameObjectByName("Camera_01").transform.localPosition;
		mCameraDown = artNode.FindGameObjectByName("Camera_02").transform.localPosition;

		mDressFingerTip = uiRoot.FindGameObjectByNameInAllChildren("finger").GetComponent<FingerTip>();

		this.randomIdleController = this.gameObject.GetComponent<RandomIdleController>();
		this.randomIdleController.OnTrigger += RandomAnimation;
		this.randomIdleController.isEnable = true;

	}

	/// <summary>
	/// After a 0.6 s delay, the dress list slides in over 0.3 s while the role moves to x -0.3.
	/// Completion re-enables camera clicks, applies the current type's camera framing and shows
	/// Next only if a dress was already chosen.
	/// </summary>
	protected void ScrollContainerMoveIn() {
		Common.PlaySoundEffect("Common:001");
		var tween = DOTween.To(
			() => m_scrollContainer.gameObject.transform.localPosition,
			(pos) => m_scrollContainer.gameObject.transform.localPosition = pos, mEnterPos, 0.3f);
		tween.SetEase(Ease.OutQuad);
		tween.SetDelay(0.6f);
		tween.OnComplete(
			() => {
				m_scrollContainer.MoveComplete();
				OnTypeChange(m_scrollContainer.CurItemType);
				mCanClickCamera = true;
				mNextBtn.SetActive(mIsOkBtnShowd);
				mDressFingerTip.EnableTip = true; 
			});

		tween = mRole.gameObject.transform.DOMoveX(-0.3f, 0.5f);
		tween.SetDelay(0.4f);
		tween.SetEase(Ease.OutQuad);

		mActionCameraBtn.SetActive(false);
	}

	protected void OnSelectedItem(ScrollItem sender) {
		string itemTypeStr = sender.Template.Type;

		if (mCanMakeUp) {
			switch (sender.CurState) {
			case ScrollItem.State.Normal:
			case ScrollItem.State.New:
				// Plays a voice line only when RandomInt(5) returns 0 and the entry sound is not
				// already playing.
				if(WJUtils.RandomInt(5)==0 && !Common.IsPlaySoundEffect("Enter:P002"))
				{
					Common.PlaySoundEffect("P002:002");
				}
				m_scrollContainer.RefreshCurScrollList();
				Role.E_DressUpType itemType = Role.ConversionDressUpToEnum(itemTypeStr);

				mRole.PutonDress(itemType, sender.Template.key);

				// GoBackNormalIdle is subscribed only when PlayAnimation reports success. It
				// removes itself when it runs.
				if (mRole.PlayAnimation("ani" + itemTypeStr, 0.1f, 1, 1, false, 0)) {
					mRole.OnAnimationCompleted += GoBackNormalIdle;
				}
				// Random idles stay off during the item animation so RandomAnimation cannot
				// replace it.
				randomIdleController.isEnable = false;
				CheckGameFinish ();
				break;

			case ScrollItem.State.Selected:
				m_scrollContainer.RefreshCurScrollList();
				// Tapping a selected paintbrush item does not remove anything.
				if (!sender.Template.IsPaintbrush) {
					mRole.TakeoffDress(itemTypeStr);
				}
				break;
			case ScrollItem.State.GetFree:
				sender.isLockState = true;
				WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey);
				break;
			case ScrollItem.State.Locked:
				Store.ShowMiniStore (Store.StoreType.OutFit);
				break;
			case ScrollItem.State.LevelLimit:
				break;
			case ScrollItem.State.Costed:
				break;
			}


			// Every tap that reaches the switch, including the Locked and no-op states, blocks
			// further taps for 0.4 s. CancelInvoke restarts the timer instead of stacking calls.
			mCanMakeUp = false;
			this.CancelInvoke("OnChangeToCanDressup");
			this.Invoke("OnChangeToCanDressup", 0.4f);
		}
	}

	protected void OnChangeToCanDressup() {
		mCanMakeUp = true;
	}

	protected void OnDragOutItem(ScrollItem sender) {
		this.OnSelectedItem(sender);

		if (sender.Template.IsPaintbrush) {
			Common.PlaySoundEffect("Common:007");
		}
	}
		
	protected void OnTypeChange(string typeString) {
		
		mDressFingerTip.EnableTip = false;
		mDressFingerTip.EnableTip = true; 

		mRole.ResetLookAt();

		// Crown, Earring and Necklace move the camera to the Camera_01 marker, and Shoes moves it
		// to Camera_02. Every other type returns it to the start position over 1 s.
		if( typeString == "Crown" 
		   || typeString == "Earring"
		   || typeString == "Necklace"){
			mCameraTransform.DOMove(mCameraUp, 1.0f).SetEase(Ease.OutQuad);
		}
		else if(typeString == "Shoes"){
			mCameraTransform.DOMove(mCameraDown, 1.0f).SetEase(Ease.OutQuad);
		}
		else{
			mCameraTransform.DOMove(mCameraNormal, 1.0f).SetEase(Ease.OutQuad);
		}
	}

	protected string QueryScrollItemKeyByType(string itemTypeStr) {
		// The dress list asks which key is worn for a type, and the answer comes from saved
		// progress for this role.
		return Singleton<GameProgressData>.Instance.QueryDress(mRole.RoleKey, itemTypeStr);
	}

	protected void EffectScrollContainerMoveIn() {
		Common.PlaySoundEffect("Common:001");
		mDressFingerTip.EnableTip = false;
		var tween = DOTween.To(
			() => m_effectScrollLayer.gameObject.transform.localPosition,
			(pos) => m_effectScrollLayer.gameObject.transform.localPosition = pos, mEnterPos, 0.3f);
		tween.SetEase(Ease.OutQuad);
		tween.SetDelay(0.6f);
		tween.OnComplete(
			() => {
				m_effectScrollLayer.MoveComplete();
				mCanClickCamera = true;
				mActionCameraBtn.SetActive(true);
			});

		tween = mRole.gameObject.transform.DOMoveX(0f, 0.5f);
		tween.SetDelay(0.4f);
		tween.SetEase(Ease.OutQuad);

		// An "a" suffix on an icon sprite marks the selection, and here it is reset to the first
		// item. For example, "pose2a" loses its last "a" and becomes "pose2".
		var scrollItems = m_effectScrollLayer.GetScrollItems;

		for(int i = 1; i < scrollItems.Count; i++){
			var spriteName = scrollItems[i].mIcon.spriteName;
			if(spriteName.EndsWith("a")){
				scrollItems[i].mIcon.spriteName = spriteName.Substring(0, spriteName.LastIndexOf("a"));
			}
		}
		if(!scrollItems[0].mIcon.spriteName.EndsWith("a"))
		{
			scrollItems[0].mIcon.spriteName += "a";
		}
		mCurEffectKey = "photo01";
	}

	protected void OnEffectSelectedItem(ScrollItem sender) {
		string itemTypeStr = sender.Template.Type;
		if (mCanEffect) {
			switch (sender.CurState) {
			case ScrollItem.State.Normal:
			case ScrollItem.State.Selected:
			case ScrollItem.State.New:
				mCurEffectKey = sender.key;
				Common.PlaySoundEffect("Common:006"); 
				Common.PlaySoundEffect("P002:" + mRole.name + "_camera");
				m_effectScrollLayer.RefreshCurScrollList();
				// An item at index 0 plays "aniShow01", and index 2 plays "aniShow03".
				mRole.PlayAnimation("aniShow0" + (sender.index+1), 0.1f, 1, 1, false, 0);
				mIsEnablePose = false;
				mActionIndex = (sender.index + 1);
				if(!sender.mIcon.spriteName.EndsWith("a"))
				{
					sender.mIcon.spriteName += "a";
				}
				var scrollItems = m_effectScrollLayer.GetScrollItems;
				for(int i = 0; i < scrollItems.Count; i++){
					var spriteName = scrollItems[i].mIcon.spriteName;
					// Strips the suffix from every other item so only the tapped icon shows as
					// selected.
					if(scrollItems[i].key != sender.key && spriteName.EndsWith("a")){
						scrollItems[i].mIcon.spriteName = spriteName.Substring(0, spriteName.LastIndexOf("a"));
					}
				}
				break;

			case ScrollItem.State.GetFree:
				sender.isLockState = true;
				WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey);
				break;
			case ScrollItem.State.Locked:
				Store.ShowMiniStore (Store.StoreType.OutFit);
				break;
			case ScrollItem.State.LevelLimit:
				break;
			case ScrollItem.State.Costed:
				break;
			}
		} 
	}

	protected void OnDragOutEffectItem(ScrollItem sender) {
		this.OnEffectSelectedItem(sender);
	}

	protected string OnQueryEffect(string itemTypeStr) {
		return mCurEffectKey;
	}

	protected void PoseEnding () {
		// Captures the screen each time a pose ends. When the pose is armed, it clears the flag
		// first so AniFinish will not snapshot a second time.
		captureTex = WJUtils.CaptureScreen(Camera.main, false);
		if (mIsEnablePose) {
			mIsEnablePose = false;
			DoMagicSnapshot();
			this.SetSceneTouchEnable (false);
		}
	}

	protected void AniFinish () {
		if (mIsEnablePose) {
			// Uses whatever captureTex was last stored by PoseEnding.
			DoMagicSnapshot();
			this.SetSceneTouchEnable (false);
		}
		// Re-enables effect taps and disarms the pose after any animation finishes, armed or not.
		mCanEffect = true;
		mIsEnablePose = false;
	}
		
	protected void ChangeScroll() {
		GameObject outScroll = null;
		GameObject inScroll = null;

		// The tween callbacks below read mIsShowDressScroll before it flips, so they slide in the
		// list that is opposite to the one that left.
		if (mIsShowDressScroll) {
			outScroll = m_effectScrollLayer.gameObject;
			inScroll = m_scrollContainer.gameObject;
			mRole.PlayAnimation("aniDressUpIdle", 0.1f, 1, 1, true, 0);
			randomIdleController.isEnable = true;
		}
		else {
			outScroll = m_scrollContainer.gameObject;
			inScroll = m_effectScrollLayer.gameObject;
			mCanEffect = true;
			mNextBtn.SetActive(false);
			mRole.PlayAnimation("aniPhotoIdle", 0.1f, 1, 1, true, 0);
			randomIdleController.isEnable = false;
		}
		mActionIndex = 1;
		var tween = DOTween.To(
			() => outScroll.transform.localPosition,
			(pos) => outScroll.transform.localPosition = pos, mExitPos, 0.3f);
		tween.SetEase(Ease.OutQuad);
		tween.OnComplete(
			() => {
				if (mIsShowDressScroll) {
					this.ScrollContainerMoveIn();
				}else {
					this.EffectScrollContainerMoveIn();
				}
				mIsShowDressScroll = !mIsShowDressScroll;
			});
	}
		
	protected void DoMagicSnapshot() {
		OnNotifySnapshotBefore ();
		WJSound2D.PlayEffectOneShot("Audio/camera");
		
		WJUtils.AppendWatermarkTemplate(mSnapshotWaterMark, (Texture2D tex2d) => {
			// Shows the captured screen once the watermark callback runs, then re-enables the
			// Photo button that OnClickActionCameraBtn disabled.
			LBSnapshot.Current.ShowSnapshot(captureTex);
			OnNotifySnapshotAfter ();
			WJUtils.UmengEvent("useCamera");
			WJUtils.FindGameObjectByName(mGameMenu, "Photo").GetComponent<UIButton>().isEnabled = true;
		}, 0.1f, -10);
	}

	protected void CheckGameFinish() {
		// The guard makes this run once: the first dress shows Next with its particle, and later
		// calls do nothing.
		if (!mIsOkBtnShowd) {
			mIsOkBtnShowd = true;
			mNextBtn.SetActive(true);
			var p = Common.ShowParticles("Particles/home/fangshe", mNextBtn);
			p.transform.localPosition = new Vector3(0.0f, 0.0f, 60.0f);
		}
	}

	protected void OnClickNextBtn() {
		GotoScene("P003", "LoadingScene");
		OnExit();
	}


	protected void OnClickActionCameraBtn() {
		// Locks the Photo button and effect taps until the snapshot completes. The pose starts
		// only if it is not already playing, so a pose already running from a tap is kept and its
		// end still triggers the snapshot.
		WJUtils.FindGameObjectByName(mGameMenu, "Photo").GetComponent<UIButton>().isEnabled = false;
		mCanEffect = false;
		mIsEnablePose = true;
		if (!mRole.IsPlaying("aniShow0" + mActionIndex, 0)) {
			mRole.PlayAnimation("aniShow0" + mActionIndex, 0.1f, 1, 1, true, 0);
		}
	}

	protected void OnTouchBgBegin (NGUIEventDelegate eventDelegate) {
		bgParticle.Play();
		// Converts the touch's screen position through the UI camera so the particle follows the
		// finger.
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
	}

	protected void OnTouchBgMoving (NGUIEventDelegate eventDelegate) {		
		bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
	}

	protected void OnTouchBgEnd (NGUIEventDelegate eventDelegate) {
		bgParticle.Stop();
	}

	protected void RandomAnimation()
	{
		// Starts a random clip only from the plain dress-up idle, so it never interrupts an item
		// animation or another random clip.
		if (mRole.IsPlaying ("aniDressUpIdle", 0)) {			
			var aniName = idleAnimationArr [WJUtils.RandomInt (idleAnimationArr.Length)];

			mRole.PlayAnimation(aniName, 0.1f, 1, 1, true, 0);

			mRole.OnAnimationCompleted += GoBackNormalIdle;
		}
	}
		
	protected void GoBackNormalIdle() {
		// Unsubscribes first so each subscription returns to idle only once, then restores
		// aniDressUpIdle and random idles.
		mRole.OnAnimationCompleted -= GoBackNormalIdle;

		mRole.PlayAnimation("aniDressUpIdle", 0.1f, 1, 1, true, 0);
		randomIdleController.isEnable = true;
	}
}
