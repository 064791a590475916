/*
 * Drives a popup dialog built from a child named "content" and a child sprite named "mask". Show
 * picks a show animation by PopupMode and stores the mode, and Hide plays the matching hide
 * animation for that stored mode. Each transition calls OnBeginShow or OnBeginHide, runs DOTween
 * tweens, and the final tween's completion calls OnShowedOver or OnHidedOver before the caller's
 * callback. A full-screen collider widget added in SuperAwake is switched on while a transition
 * runs and off when it ends. Subclasses hook in by overriding the Super* and On* methods.
 */
using UnityEngine;
using DG.Tweening;

#region 对话框

public class PopupBoxBase :MonoBehaviour
{
    protected UISprite mMask = null;
    protected GameObject mContent;
    [HideInInspector]
    public bool canClick = true;//设置弹窗能否点击，进入弹窗canClick为false，弹出弹窗为true
    protected UIWidget mEventMask;
    /// <summary>
    /// Target alpha for FadeinMask; FadeoutMask always fades to 0 instead.
    /// </summary>
    protected float mMaskAlpha = 0.45f;

    protected UIWidget mContentWidget;

    /// <summary>
    /// Set true only when a show finishes and false when a hide finishes, so it stays false
    /// throughout the show animation.
    /// </summary>
    protected bool mIsShowed = false;

    /// <summary>
    /// Recorded by Show so that Hide can play the reverse animation; a Hide before any Show uses
    /// the enum default, ScaleOutback.
    /// </summary>
    protected PopupMode mPopupMode;

    /// <summary>
    /// Shared by all instances: raised in Awake and lowered in OnDestroy, so it counts popups that
    /// have woken and not yet been destroyed.
    /// </summary>
    public static int PopupCount = 0;

    void Awake()
    {
        PopupCount++;
        SuperAwake();
    }

    void Start()
    {
        SuperStart();
    }

	void OnDestroy()
	{
		PopupCount--;
	}
	
	/// <summary>
	/// Both children are found by name. The popup is deactivated before the event mask is added, so
	/// it stays hidden until OnBeginShow activates it.
	/// </summary>
	protected virtual void SuperAwake()
    {
        mContent = WJUtils.FindGameObjectByName(gameObject, "content");
        if(mContent == null){
            Debug.LogError("Need a content in the gameobject!");
        }
        mContentWidget = mContent.GetComponent<UIWidget>();
		GameObject mask = WJUtils.FindGameObjectByName(gameObject, "mask");
        mMask = mask.GetComponent<UISprite>();
        if(mMask == null){
            Debug.LogError("Need a mask in the gameobject!");
        }
        gameObject.SetActive(false);

        // A 9999x9999 BoxCollider at depth 999 spans the screen above the popup's own widgets; it
        // is created active and only switched off by OnShowedOver or OnHidedOver.
        mEventMask = NGUITools.AddChild<UIWidget>(gameObject);
        mEventMask.gameObject.AddComponent<BoxCollider>().size = new Vector3(9999, 9999);
        mEventMask.depth = 999;
        mEventMask.name = "PopupMenu Event Mask";
        mEventMask.gameObject.SetActive(true);
    }

    protected virtual void SuperStart(){

    }

    /// <summary>
    /// Called from the show animation's completion callback, before the caller's onshowed callback
    /// runs.
    /// </summary>
    protected virtual void OnShowedOver()
    {
        mEventMask.gameObject.SetActive(false);
        mIsShowed = true;
    }

    /// <summary>
    /// Deactivates the whole popup, which is why OnBeginShow must reactivate it on the next Show.
    /// </summary>
    protected virtual void OnHidedOver()
    {
        gameObject.SetActive(false);
        mEventMask.gameObject.SetActive(false);
        mIsShowed = false;
    }

    protected virtual void OnBeginShow()
    {
        Common.PlaySoundEffect("Common:popup");
        mEventMask.gameObject.SetActive(true);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The popup stays active here; it is only deactivated in OnHidedOver once the hide animation
    /// ends.
    /// </summary>
    protected virtual void OnBeginHide()
    {
        Common.PlaySoundEffect("Common:close");
        mEventMask.gameObject.SetActive(true);
    }

    /// <summary>
    /// Killing tweens with the mask as id first stops a running fade-out, and since a kill does not
    /// complete it, that fade-out's OnComplete never sets canClick back to true. The alpha then
    /// restarts from 0 and rises to mMaskAlpha (0.45 by default).
    /// </summary>
    protected void FadeinMask(float duration)
    {
        DG.Tweening.DOTween.Kill(mMask);
        mMask.alpha = 0;
        DOTween.To(() =>{
            return mMask.alpha;
        },(a)=>{
            mMask.alpha = a;
        },mMaskAlpha,duration).SetEase(Ease.InOutSine).SetId(mMask);
		canClick = false;
    }
    /// <summary>
    /// Unlike FadeinMask, this starts from the mask's current alpha, so a half-finished fade-in
    /// eases down from where it stopped.
    /// </summary>
    protected void FadeoutMask(float duration)
    {
        DG.Tweening.DOTween.Kill(mMask);
        DOTween.To(() =>{
            return mMask.alpha;
        },(a)=>{
            mMask.alpha = a;
        },0,duration).SetEase(Ease.Linear).SetId(mMask).OnComplete(() => {
			canClick = true;
		});
    }

    /// <summary>
    /// Content grows from 0.3 to 1 scale in 0.6s with an OutBack overshoot, and the callback fires
    /// when the scale ends. The mask fades in over 1s, so the show completes about 0.4s before the
    /// mask reaches full alpha.
    /// </summary>
    protected void Show_ScaleOutback(ED_Void callback)
    {
        mContent.transform.localScale = Vector3.one * 0.3f;
        DG.Tweening.DOTween.Kill(mContent.transform);
        mContent.transform.DOScale(1, 0.6f).SetEase(Ease.OutBack).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });
        FadeinMask(1);

    }

    /// <summary>
    /// Content shrinks to 0.3 in 0.6s while the mask fades out in 0.3s, so canClick turns true
    /// about 0.3s before the callback fires.
    /// </summary>
    protected void Hide_ScaleOutback(ED_Void callback)
    {
        DG.Tweening.DOTween.Kill(mContent.transform);
        mContent.transform.DOScale(0.3f, 0.6f).SetEase(Ease.InBack).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });
        FadeoutMask(0.3f);
    }

    /// <summary>
    /// Same as Show_ScaleOutback, plus the content widget's alpha rising from 0 to 1 over 0.5s; the
    /// callback still waits for the 0.6s scale.
    /// </summary>
    protected void Show_ScaleOutbackWithAlpha(ED_Void callback)
    {
        if(mContentWidget == null){
            Debug.LogError("Need ContentWidget!!!!");
        }

        mContentWidget.alpha = 0;
        mContent.transform.localScale = Vector3.one * 0.3f;
        DG.Tweening.DOTween.Kill(mContent.transform);
        mContent.transform.DOScale(1, 0.6f).SetEase(Ease.OutBack).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });
        DG.Tweening.DOTween.Kill(mContentWidget);
        DOTween.To(() =>{
            return mContentWidget.alpha;
        },(a)=>{
            mContentWidget.alpha = a;
        },1,0.5f).SetEase(Ease.Linear).SetId(mContentWidget);
        FadeinMask(1);
    }

    /// <summary>
    /// Mirror of the alpha show: scale to 0.3 over 0.6s, content alpha to 0 over 0.5s, mask out
    /// over 0.3s.
    /// </summary>
    protected void Hide_ScaleOutbackWithAlpha(ED_Void callback)
    {
        if(mContentWidget == null){
            Debug.LogError("Need ContentWidget!!!!");
        }
        DG.Tweening.DOTween.Kill(mContent.transform);
        mContent.transform.DOScale(0.3f, 0.6f).SetEase(Ease.InBack).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });

        DG.Tweening.DOTween.Kill(mContentWidget);
        DOTween.To(() =>{
            return mContentWidget.alpha;
        },(a)=>{
            mContentWidget.alpha = a;
        },0,0.5f).SetEase(Ease.Linear).SetId(mContentWidget);
        FadeoutMask(0.3f);
    }

    /// <summary>
    /// Content starts 220 units below its place, tilted -5 degrees and transparent. It rises for
    /// 0.6s and straightens during the last 0.3s; the callback is attached to the rotation, which
    /// ends at 0.6s together with the move. For example, content at y=0 starts at y=-220 and ends
    /// back at 0.
    /// </summary>
    protected void Show_RotateMoveWithAlpha(ED_Void callback)
    {
        if(mContentWidget == null){
            Debug.LogError("Need ContentWidget!!!!");
        }
        mContentWidget.alpha = 0;
        mContent.transform.localRotation = Quaternion.Euler(0, 0, -5);
        mContent.transform.localPosition -= Vector3.up * 220;
        DG.Tweening.DOTween.Kill(mContent.transform);
        // SetRelative makes the value an offset, so the move exactly undoes the 220-unit drop
        // above.
        mContent.transform.DOLocalMove(Vector3.up * 220, 0.6f).SetRelative().SetEase(Ease.InOutSine);
        mContent.transform.DOLocalRotate(Vector3.zero, 0.3f).SetDelay(0.3f).SetEase(Ease.InOutSine).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });
        
        DG.Tweening.DOTween.Kill(mContentWidget);
        DOTween.To(() =>{
            return mContentWidget.alpha;
        },(a)=>{
            mContentWidget.alpha = a;
        },1,0.5f).SetEase(Ease.Linear).SetId(mContentWidget);
        FadeinMask(1);
    }

    /// <summary>
    /// The callback hangs on the delayed rotation, which ends at 0.6s like the move; the mask is
    /// already clear after 0.3s.
    /// </summary>
    protected void Hide_RotateMoveWithAlpha(ED_Void callback)
    {
        if(mContentWidget == null){
            Debug.LogError("Need ContentWidget!!!!");
        }
        DG.Tweening.DOTween.Kill(mContent.transform);
        // Moves relatively down by 220, mirroring the show, then puts the faded-out content back
        // up, so the next show's drop starts from the same place.
        mContent.transform.DOLocalMove(-Vector3.up * 220, 0.6f).SetRelative().SetEase(Ease.InOutSine).OnComplete(() => {
            mContent.transform.localPosition += Vector3.up * 220;
        });
        mContent.transform.DOLocalRotate(new Vector3(0, 0, -5), 0.3f).SetDelay(0.3f).SetEase(Ease.InOutSine).OnComplete(() => {
            if(callback != null){
                callback.Invoke();
            }
        });

        DG.Tweening.DOTween.Kill(mContentWidget);
        DOTween.To(() =>{
            return mContentWidget.alpha;
        },(a)=>{
            mContentWidget.alpha = a;
        },0,0.5f).SetEase(Ease.Linear).SetId(mContentWidget);
        FadeoutMask(0.3f);
    }

    /// <summary>
    /// Every Show_ and Hide_ helper matches this signature, so Show and Hide can pick one by mode.
    /// </summary>
    protected delegate void EventPopupModeCallback(ED_Void callback);

    /// <summary>
    /// The tween has an empty setter and only serves as a timer of length delay; when it completes,
    /// the other Show overload runs, and the popup stays inactive until then.
    /// </summary>
    public void Show(float delay, ED_Void onshowed, PopupMode mode = PopupMode.ScaleOutback)
    {
        DOTween.To(() => {
            return 0;
        }, (v) => {
            
        }, 0, delay).OnComplete(() => {
            Show(onshowed, mode);
        });
    }

    /// <summary>
    /// Each of the three PopupMode values maps to a helper, so show is set for any declared mode.
    /// </summary>
    public void Show(ED_Void onshowed, PopupMode mode = PopupMode.ScaleOutback)
    {
        EventPopupModeCallback show = null;
        mPopupMode = mode;
        switch(mPopupMode){
            case PopupMode.ScaleOutback:
                show = Show_ScaleOutback;
                break;
            case PopupMode.ScaleOutbackWithAlpha:
                show = Show_ScaleOutbackWithAlpha;
                break;
            case PopupMode.RotateMoveWithAlpha:
                show = Show_RotateMoveWithAlpha;
                break;
        }
        // Runs before the tweens start so that the popup is active while they animate.
        OnBeginShow();
        show(() => {
            OnShowedOver();
            if(onshowed != null){
                onshowed.Invoke();
            }
        });
    }

    /// <summary>
    /// With autoDestroy, the game object is destroyed after OnHidedOver and onhide have run, and
    /// OnDestroy then lowers PopupCount.
    /// </summary>
    public void Hide(ED_Void onhide, bool autoDestroy = false)
    {
        EventPopupModeCallback hide = null;
        switch(mPopupMode){
            case PopupMode.ScaleOutback:
                hide = Hide_ScaleOutback;
                break;
            case PopupMode.ScaleOutbackWithAlpha:
                hide = Hide_ScaleOutbackWithAlpha;
                break;
            case PopupMode.RotateMoveWithAlpha:
                hide = Hide_RotateMoveWithAlpha;
                break;
        }
        OnBeginHide();
        hide(() => {
            OnHidedOver();
            if(onhide != null){
                onhide.Invoke();
            }
            if(autoDestroy){
                Destroy(gameObject);
            }
        });
    }

    /// <summary>
    /// Each value names one Show_/Hide_ pair above.
    /// </summary>
    public enum PopupMode{
        ScaleOutback,
        ScaleOutbackWithAlpha,
        RotateMoveWithAlpha,
    }
}
#endregion
