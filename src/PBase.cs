/*
 * Abstract base for page scenes. On Awake it publishes itself as the static Instance, lets
 * subclasses register proxies, subscribes to store and reward-video events, and builds a
 * full-screen event mask, a snapshot and a watermark under the UI root. A repeating check waits
 * for the loading scene to finish, then lifts the mask and fires OnLoaded, so input stays blocked
 * until then. For awake, start and loaded, the subclass hook runs first and then the matching
 * notification goes to each registered proxy. Snapshots, Escape-key navigation and scene changes
 * all block or restore input through SetSceneTouchEnable, which toggles that mask.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

/// <summary>
/// Pages the base classes branch on; GetPageNum returns one of these so Escape handling, ads, level
/// counting, music and entry voice can differ per page.
/// </summary>
public enum PageNumber
{
    TitleCg,
    Select,
    P001,
    P002,
    P003,
    Photo,
}

public abstract class PBase : MonoBehaviour
{
    protected Snapshot mSnapshot;
    protected GameObject mSnapshotWaterMark;
    protected UIPanel mEventMask;
    protected Common.AdsPosition mAdPos = Common.AdsPosition.Bottom;
    protected GameObject mGameMenu;
    protected GameObject mPopupMenu;
    /// <summary>
    /// Keyed by name; AddProxy ignores a name already present, so each name maps to one child proxy
    /// object.
    /// </summary>
    protected Dictionary<string, PBaseProxy> mPBaseProxies = new Dictionary<string, PBaseProxy>();
    protected Texture2D captureTex;
    protected UIAnchor mAdsReferenceAnchor;
    /// <summary>
    /// Assigned in Awake, so it refers to the page that awoke last.
    /// </summary>
    public static PBase Instance { get; private set; }
    abstract protected PageNumber GetPageNum();

    protected void Awake()
    {
        PBase.Instance = this;

        Application.targetFrameRate = 60;

        if (GameObject.Find("FPS Counter") && !Camera.main.gameObject.GetComponent<GUILayer>())
            Camera.main.gameObject.AddComponent<GUILayer>();

        // Runs before SuperAwake, so proxies added here receive OnNotifySuperAwake at the end of
        // Awake.
        OnNotifyAddProxy();
        Holoville.HOTween.HOTween.Init(true, true, false);

        // Polls every 0.1 s until the loading scene reports done; see OnIsLoadingCheck.
        InvokeRepeating("OnIsLoadingCheck", 0.1f, 0.1f);

        WJUtils.OnGetFreeRewardVideoClose += OnNotityGetFree;

        Store.OnStorePurchasedCallback += new Store.EventStore (OnNotityPurchased);
        Store.OnHide += new Store.EventStore (OnNotityStoreClose);

        // The new mask is active, so touches are blocked from here until loading finishes.
        AutoInitEventMask();
        CloseTheMultiTouch();

        SuperAwake();
        foreach (var p in mPBaseProxies)
        {
            p.Value.OnNotifySuperAwake();
        }
    }

    void Start()
    {
        SuperStart();

        GameObject uiroot = GameObject.Find("UI Root");
        if (uiroot)
        {
            uiroot.transform.localPosition = new Vector3(90, 90, 0);
        }

        foreach (var p in mPBaseProxies)
        {
            p.Value.OnNotifySuperStart();
        }
    }

    protected void OnDestroy()
    {
        SuperDestroy();

        // Removing a freshly built delegate works because delegate removal matches by target and
        // method, not by instance.
        Store.OnStorePurchasedCallback -= new Store.EventStore(OnNotityPurchased);

        WJUtils.OnGetFreeRewardVideoClose -= OnNotityGetFree;

        Store.OnHide -= new Store.EventStore (OnNotityStoreClose);

        // Kills the tweens of both tween libraries so none keep running on objects of the scene
        // being torn down.
        Holoville.HOTween.HOTween.Kill();
        DOTween.KillAll(false);

        WJSound2D.StopAllEffect();


    }

    protected virtual void SuperAwake()
    {
        AutoInitSnapShot();
        AutoInitSnapShotWatermark();
        AutoInitTopAnchor();
    }

    protected virtual void SuperStart()
    {
        ShowAds();

        UICamera.mainCamera.nearClipPlane = 0;
        UICamera.mainCamera.farClipPlane = 10;
        UICamera.mainCamera.transform.localPosition = new Vector3(0, 0, -800);
    }

    /// <summary>
    /// Runs once, when loading ends. It raises GameProgressData.GameLevel on every page except
    /// TitleCg and Select; for example, entering P001 and then P002 raises it by two.
    /// </summary>
    protected virtual void OnLoaded()
    {
        mSnapshot.transform.localPosition = new Vector3(0, 0, 0);

        if (GetPageNum() != PageNumber.TitleCg && GetPageNum() != PageNumber.Select)
        {
            GameProgressData.GameLevel++;
        }
    }

    protected virtual void SuperDestroy()
    {
    }

    protected void LateUpdate()
    {
        // Escape is ignored while loading. Select passes 16 to WJUtils.CallAction_Void, P002
        // returns to P001, and P001, P003 and Photo return to Select; TitleCg does nothing.
        if (Input.GetKeyUp(KeyCode.Escape) && !LoadingScene.IsLoading)
        {
            switch(GetPageNum())
            {
                case PageNumber.Select:
                    WJUtils.CallAction_Void(16, string.Empty);
                    break;
                
                case PageNumber.P002:
                    GotoScene("P001", "LoadingScene");
                    break;

                case PageNumber.P001:
                case PageNumber.P003:
                case PageNumber.Photo:
                    GotoScene("Select", "LoadingScene");
                    break;
                    
            }
        }
    }

    protected void AutoInitTopAnchor()
    {
        // Picks the top or bottom screen anchor by mAdPos. OnCheckAdTimer reads this anchor's
        // pixel offset, so it must be set in Awake before SuperStart begins ad polling.
        mAdsReferenceAnchor = GameObject.Find(mAdPos == Common.AdsPosition.Top ? "UI Root/Screen_Top" : "UI Root/Screen_Bottom").GetComponent<UIAnchor>();
    }
    
    /// <summary>
    /// 自动初始化事件阻断
    /// </summary>
    protected void AutoInitEventMask()
    {
        if (mEventMask != null)
            Destroy(mEventMask);

        // A panel at depth 999 holding a 9999-unit box collider covers the screen above
        // lower-depth panels and catches every touch while active.
        mEventMask = NGUITools.AddChild<UIPanel>(GameObject.Find("UI Root"));
        mEventMask.name = "Event Mask";
        mEventMask.depth = 999;
        mEventMask.gameObject.SetActive(true);

        UIWidget Widget = NGUITools.AddChild<UIWidget>(mEventMask.gameObject);
        Widget.gameObject.AddComponent<BoxCollider>().size = new Vector3(9999, 9999);
    }

    /// <summary>
    /// 自动初始化系统基础快照
    /// </summary>
    protected virtual void AutoInitSnapShot()
    {
        // Replaces any existing snapshot object, so repeated calls leave a single instance.
        if (mSnapshot != null)
            Destroy(mSnapshot.gameObject);

        string prefabName = "UI/Prefabs/Base/Snapshot";
        GameObject newSnapshot = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load(prefabName) as GameObject);
        newSnapshot.name = "Snapshot";
        mSnapshot = newSnapshot.GetComponent<Snapshot>();
        // The viewer's close button reaches OnNotifySnapshotClose through OnSnapshotClickClose.
        mSnapshot.OnClickClose += OnSnapshotClickClose;
    }

    protected void AutoInitSnapShotWatermark()
    {
        if (mSnapshotWaterMark != null)
            Destroy(mSnapshotWaterMark.gameObject);

        string prefabName = "UI/Prefabs/Base/SnapshotWaterMark";
        mSnapshotWaterMark = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load(prefabName) as GameObject);
        mSnapshotWaterMark.name = "SnapshotWaterMark";
        // Kept hidden here; DoSnapshot hands it to the watermark step.
        mSnapshotWaterMark.SetActive(false);
    }

    protected void OnIsLoadingCheck()
    {
        if (!LoadingScene.IsLoading)
        {
            if (mEventMask)
            {
                mEventMask.gameObject.SetActive(false);
            }

            // Cancelled before OnLoaded so the loaded hooks run only once per scene.
            CancelInvoke("OnIsLoadingCheck");

            OnLoaded();
            foreach (var p in mPBaseProxies)
            {
                p.Value.OnNotifyLoaded();
            }
        }
    }
    
    protected void AdsUpdate()
    {
        // Re-anchors the bottom screen anchors to the current ad size; OnCheckAdTimer repeats it
        // until the offset settles.
        string[] strs = new string[] { "Screen_Bottom", "Screen_BottomRight", "Screen_BottomLeft" };
        Common.SetUIAnchorOffsetByAds(strs);
    }
    
    /// <summary>
    /// Runs every 0.25 s and decides whether the reference anchor still needs shifting. With a
    /// visible 100 px bottom ad, an offset of 50 is below 99, so AdsUpdate starts repeating every
    /// 0.03 s; once the offset reaches 100 the test fails and the repeat is cancelled. A hidden ad
    /// needs the offset back within 1 px of zero. Top ads use the same tests with negated offsets.
    /// </summary>
    protected void OnCheckAdTimer()
    {
        float absoluteAnchorDelta = mAdsReferenceAnchor.pixelOffset.y;
        bool isNeedUpdate;
        if (mAdPos == Common.AdsPosition.Top)
        {
            isNeedUpdate = (absoluteAnchorDelta > (-Common.GetAdsRealSize().y + 1) && Common.IsAdsReallyVisible() ||
                            absoluteAnchorDelta < -1 && !Common.IsAdsReallyVisible());
        }
        else
        {
            isNeedUpdate = (absoluteAnchorDelta < (Common.GetAdsRealSize().y - 1) && Common.IsAdsReallyVisible() ||
                            absoluteAnchorDelta > 1 && !Common.IsAdsReallyVisible());
        }
        if (isNeedUpdate)
        {
            // The IsInvoking guard keeps only one AdsUpdate repeat running.
            if (!IsInvoking("AdsUpdate"))
            {
                InvokeRepeating("AdsUpdate", 0.03f, 0.03f);
            }
        }
        else
        {
            if (IsInvoking("AdsUpdate"))
            {
                CancelInvoke("AdsUpdate");
            }
        }
    }

    /// <summary>
    /// 点击了拍照
    /// </summary>
    protected void OnClickTakePhoto()
    {
        // Restarting the 0.15 s timer turns several quick taps into one snapshot. Touch is blocked
        // at once and comes back in OnNotifySnapshotAfter.
        CancelInvoke("DoSnapshot");
        Invoke("DoSnapshot", 0.15f);

        SetSceneTouchEnable(false);
    }

    protected void OnSnapshotClickClose()
    {
        OnNotifySnapshotClose();
    }

    /// <summary>
    /// Subclasses call AddProxy here; it runs early in Awake, before any proxy notification.
    /// </summary>
    protected virtual void OnNotifyAddProxy()
    {
    }

    /// <summary>
    /// Hides the ads and the AdsMask object so neither appears in the captured frame, and blocks
    /// touch until the watermark callback finishes.
    /// </summary>
    protected virtual void OnNotifySnapshotBefore()
    {
        HideAds();
        GameObject AdsMask = WJUtils.FindGameObjectByNameInAllChildren(GameObject.Find("UI Root"), "AdsMask");
        if (AdsMask != null)
            AdsMask.SetActive(false);

        SetSceneTouchEnable(false);
    }

    protected virtual void OnNotifySnapshotAfter()
    {
        GameObject AdsMask = WJUtils.FindGameObjectByNameInAllChildren(GameObject.Find("UI Root"), "AdsMask");
        if (AdsMask != null)
            AdsMask.SetActive(true);

        SetSceneTouchEnable(true);
    }

    protected virtual void OnNotifySnapshotClose()
    {
        WJUtils.ReleaseLastScreenshot();
        // Ads return only on pages where ShowAds would show them, using the same three exclusions.
        if (GetPageNum() != PageNumber.Select && GetPageNum() != PageNumber.Photo && GetPageNum() != PageNumber.P003)
        {
            Common.ShowAdsLastPos();
        }

        Common.ShowChartBoost(true);
    }

    protected virtual void OnNotityPurchased()
    {
    }

    protected virtual void OnNotityStoreClose()
    {

    }

    protected virtual void OnNotityGetFree(string getFreeLockKey, int rewarded)
    {
       
    }

    public string QueryCurrentPage()
    {
        return GetPageNum().ToString();
    }

    protected virtual void CreateGameMenu(string prefabName)
    {
        if (mGameMenu != null)
            Destroy(mGameMenu);

        mGameMenu = NGUITools.AddChild(GameObject.Find("UI Root/Screen_TopLeft"), Resources.Load(prefabName) as GameObject);
        mGameMenu.name = "GameMenu";

        WJUtils.FindGameObjectByName(mGameMenu, "Goback").GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickGoback"));
        WJUtils.FindGameObjectByName(mGameMenu, "Photo").GetComponent<UIButton>().onClick.Add(new EventDelegate(this, "OnClickTakePhoto"));
    }

    protected virtual void CreatePopupMenu()
    {
        if (mPopupMenu != null)
            Destroy(mPopupMenu);

        mPopupMenu = NGUITools.AddChild(GameObject.Find("UI Root"), Resources.Load("UI/Base/Prefabs/PopupMenu") as GameObject);
        mPopupMenu.name = "PopupMenu";
        mPopupMenu.GetComponent<PopupMenu>().OnClickTakePhoto += DoSnapshot;
        LBPopupMenu.Current.RemoveButton("but_home"); 
    }

    /// <summary>
    /// The capture happens after OnNotifySnapshotBefore has hidden the ads. The snapshot view opens
    /// and touch returns only inside the watermark callback, so this order must be kept.
    /// </summary>
    protected virtual void DoSnapshot()
    {
        OnNotifySnapshotBefore();

        WJSound2D.PlayEffectOneShot("Audio/camera");

        // Stored in captureTex so the save handler can later write this same texture.
        captureTex = WJUtils.CaptureScreen(Camera.main, false);

        WJUtils.AppendWatermarkTemplate(mSnapshotWaterMark, (Texture2D tex2d) =>
        {
            LBSnapshot.Current.ShowSnapshot(captureTex);
            OnNotifySnapshotAfter();

            WJUtils.UmengEvent("useCamera");
        }
        );
    }

    protected void ShowAds()
    {
        // Select, Photo and P003 show no ads and start no offset polling.
        if (GetPageNum() != PageNumber.Select && GetPageNum() != PageNumber.Photo && GetPageNum() != PageNumber.P003)
        {
            Common.ShowAds(mAdPos);
            InvokeRepeating("OnCheckAdTimer", 0.1f, 0.25f);
        }
    }

    protected void HideAds()
    {
        WJUtils.HideAds();
    }

    protected void OpenTheMultiTouch()
    {
        UICamera[] UICameras = FindObjectsOfType<UICamera>() as UICamera[];
        for (int i = 0; i < UICameras.Length; i++)
        {
            UICameras[i].allowMultiTouch = true;
        }
    }

    protected void CloseTheMultiTouch()
    {
        UICamera[] UICameras = FindObjectsOfType<UICamera>() as UICamera[];
        for (int i = 0; i < UICameras.Length; i++)
        {
            UICameras[i].allowMultiTouch = false;
        }
    }

    /// <summary>
    /// Creates a child object named "_" + name + "_Proxy" holding T, sets its Host to this page and
    /// registers it. A duplicate name creates nothing.
    /// </summary>
    protected void AddProxy<T>(string name) where T : PBaseProxy
    {
        if (!mPBaseProxies.ContainsKey(name))
        {
            T p = (new GameObject("_" + name + "_Proxy")).AddComponent<T>();
            p.transform.parent = transform;
            p.Host = this;

            mPBaseProxies.Add(name, p);
        }
    }

    protected void RemoveProxy(string name)
    {
        if (mPBaseProxies.ContainsKey(name))
        {
            Destroy(mPBaseProxies[name].gameObject);
            mPBaseProxies.Remove(name);
        }
    }

    protected void ClearProxies()
    {
        // Destroy is deferred and the dictionary is cleared only after the loop, so the
        // enumeration is not disturbed.
        foreach (var p in mPBaseProxies)
        {
            Destroy(p.Value.gameObject);
        }
        mPBaseProxies.Clear();
    }

    public void MoveCamera(GameObject dest, float duration, DG.Tweening.TweenCallback callback = null, Ease ease = Ease.Linear)
    {
        // Kills the tweens on the camera transform first so a new move does not fight an earlier
        // one. Both tweens share the duration and ease, and the callback is attached only to the
        // rotation tween, which ends at the same time.
        DOTween.Kill(Camera.main.transform, false);
        Camera.main.transform.DOMove(dest.transform.position, duration, false).SetEase(ease);
        Camera.main.transform.DORotateQuaternion(dest.transform.rotation, duration).SetEase(ease).OnComplete(callback);
    }

    public void GotoScene(string sceneName,string loadingSceneName = "LoadingScene")
    {
        HideAds();
        // Touch is blocked once the load starts, so no input reaches the old scene during the
        // transition.
        LoadingScene.GotoScene(sceneName,loadingSceneName, 0.5f);
        SetSceneTouchEnable(false);
    }

    public void SetSceneTouchEnable(bool enable)
    {
        // True hides the event mask and lets touches through; false shows it and blocks them.
        mEventMask.gameObject.SetActive(!enable);
    }
}
