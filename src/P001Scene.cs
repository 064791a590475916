/*
 * Drives a makeup mini-game scene. Items are tapped or dragged from a scroll container onto the
 * role: they are either put on directly or painted where a brush collides with the face.
 * Initialize wires the container, background and idle-controller events to handlers. OnLoaded
 * slides the container in, and OnTypeChange then runs for the current category. Shared fields link
 * the handlers: mCanMakeUp throttles selection, mIsCollide carries brush hits from OnMovingItem to
 * OnMovingEnd, mCurCameraAniType records which zoom must be reversed, and mCurMaterial with
 * mTipTweenSequence holds the blinking hint for the active category.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class P001Scene : PMiniGame
{
    /// <summary>
    /// Camera zoom state. Origion means no zoom is applied; the other two values name the camera
    /// clip that was played forward and must be reversed when the category changes.
    /// </summary>
    public enum E_CameraAniType
    {
        Origion,
        EyesPos,
        MouthPos,
    }


    /// <summary>
    /// Set by CheckGameFinish so the next button and its particles are shown at most once.
    /// </summary>
    protected bool mIsOkBtnShowd;
    /// <summary>
    /// Cleared on each selection and restored 0.3 seconds later by OnChangeToCanDressup, so clicks
    /// within that window are ignored.
    /// </summary>
    protected bool mCanMakeUp = true;
    protected Vector3 mScrollLayerPos = Vector3.zero;
    /// <summary>
    /// Resting local position of the container, captured before it is pushed 500 units right so the
    /// intro tween can slide it back.
    /// </summary>
    protected Vector3 mScrollContainerPos = Vector3.zero;
    protected P001Role mRole;
    protected ScrollContainer m_scrollContainer;
    /// <summary>
    /// Whether the last brush move hit the role; it is reset when a brush is selected and read in
    /// OnMovingEnd to decide on the voice line.
    /// </summary>
    protected bool mIsCollide;
    protected GameObject mNextBtn;
    protected ParticleSystem bgParticle;
    protected GameObject mSceneCamera;
    protected E_CameraAniType mCurCameraAniType;
    /// <summary>
    /// Hint materials keyed by makeup type; Lipstick and Lipgloss share the same material slot.
    /// </summary>
    protected Dictionary<string, Material> mTipMaterials;
    protected Material mCurMaterial;
    /// <summary>
    /// Current category; GoBackNormalIdle re-enables random idles only when this is not one of the
    /// five makeup types.
    /// </summary>
    protected string mCurType = "Brow";
    protected Sequence mTipTweenSequence;
    protected FingerTip mFingerTip;
    protected RandomIdleController randomIdleController;
    /// <summary>
    /// Clips picked uniformly by RandomAnimation while the role is in makeupIdle.
    /// </summary>
    private string[] idleAnimationArr = new string[] { "aniLook", "aniNod", "aniThinking", "aniHappy" };

    protected override void SuperAwake()
    {
        base.SuperAwake();
        Initialize();
    }

    protected override void SuperStart()
    {
        base.SuperStart();
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();

        ScrollContainerMoveIn();
    }

    protected override void OnExit()
    {
        base.OnExit();

        // Persists the role's makeup when leaving the scene.
        mRole.SaveMakeUp();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected override PageNumber GetPageNum()
    {
        return PageNumber.P001;
    }

    protected void Initialize()
    {
        // Replaces the scene's princess object with a P001Role and starts the looping makeup idle.
        mRole = P001Role.Replace(GameObject.Find("princess"));
        mRole.PlayAnimation("makeupIdle", 0.1f, 1, 1, true);

        GameObject uiRoot = GameObject.Find("UI Root");
        GameObject artRoot = GameObject.Find("Art");

        m_scrollContainer = WJUtils.FindGameObjectByNameInAllChildren(uiRoot, "MakeUpScrollContainer").GetComponent<ScrollContainer>();
        m_scrollContainer.OnItemTouchBegin += OnTouchBeginItem;
        m_scrollContainer.OnItemTouchEnd += OnTouchEndItem;
        m_scrollContainer.OnItemClick += OnSelectedItem;
        m_scrollContainer.OnItemDragOut += OnDragOutItem;
        m_scrollContainer.OnItemDraMove += OnMovingItem;
        m_scrollContainer.OnItemMoveEnd += OnMovingEnd;
        m_scrollContainer.OnItemBack += OnReturnBackItem;
        m_scrollContainer.OnTypeChange += OnTypeChange;
        m_scrollContainer.OnQueryItem += QueryScrollItemKeyByType;

        mScrollContainerPos = m_scrollContainer.transform.localPosition;
        // Pushes the container off to the right; ScrollContainerMoveIn tweens it back to the
        // stored position.
        m_scrollContainer.transform.localPosition = mScrollContainerPos + new Vector3(500, 0, 0);

        mNextBtn = WJUtils.FindGameObjectByNameInAllChildren(uiRoot, "NextSceneBtn");
        EventDelegate.Add(mNextBtn.GetComponent<UIButton>().onClick, OnClickNextBtn);
        mNextBtn.SetActive(false);

        // The touch particles are created once and stopped; the background touch handlers restart
        // and move them.
        bgParticle = Common.ShowParticles("Particles/home/click", uiRoot, -1);
        bgParticle.Stop();

        mSceneCamera = WJUtils.FindGameObjectByNameInAllChildren(artRoot, "Camera");

        NGUIEventDelegate uiEvent = WJUtils.FindGameObjectByName(artRoot, "BackGround").GetComponent<NGUIEventDelegate>();
        uiEvent.OnTouchBegin += OnTouchBgBegin;
        uiEvent.OnMoving += OnTouchBgMoving;
        uiEvent.OnTouchEnd += OnTouchBgEnd;

        GameObject location = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject, "location");
        // Instantiates the hint mesh under the role's location node. Its material slots map to
        // face areas, and every slot starts fully transparent, so nothing shows until TipAnimation
        // fades one in.
        GameObject obj = WJUtils.InstantiatePrefab("Entities/Character/Prefab/Tips", location, true);
        Renderer r = obj.renderer;
        mTipMaterials = new Dictionary<string, Material>();
        mTipMaterials.Add("Eyeline", r.materials[1]);
        mTipMaterials.Add("Eyeshadow", r.materials[3]);
        mTipMaterials.Add("Blusher", r.materials[0]);
        mTipMaterials.Add("Lipstick", r.materials[2]);
        mTipMaterials.Add("Lipgloss", r.materials[2]);
        foreach (var item in mTipMaterials)
        {
            item.Value.color = new Color(1, 1, 1, 0);
        }

        mFingerTip = WJUtils.FindGameObjectByNameInAllChildren(m_scrollContainer.gameObject, "finger").GetComponent<FingerTip>();

        randomIdleController = gameObject.GetComponent<RandomIdleController>();
        randomIdleController.OnTrigger += RandomAnimation;
        randomIdleController.isEnable = true;
    }

    protected void ScrollContainerMoveIn()
    {
        Common.PlaySoundEffect("Common:001");

        // Slides the container from its offset to the saved position over 0.3 s, after a 0.6 s
        // delay, with an overshooting ease. Only on completion are the finger hint and the first
        // category's camera, pose and hint applied.
        Tween tween = DG.Tweening.DOTween.To(() => m_scrollContainer.gameObject.transform.localPosition, pos => m_scrollContainer.gameObject.transform.localPosition = pos, mScrollContainerPos, 0.3f);
        tween.SetEase(Ease.OutBack);
        tween.SetDelay(0.6f);
        tween.OnComplete(() =>
        {
            m_scrollContainer.MoveComplete();
            mFingerTip.EnableTip = true;
            OnTypeChange(m_scrollContainer.CurItemType);
        });
    }

    protected void OnTouchBeginItem(ScrollItem sender)
    {
        mFingerTip.EnableTip = false;
    }

    protected void OnTouchEndItem(ScrollItem sender)
    {
        mFingerTip.EnableTip = true;
    }

    /// <summary>
    /// Handles a click on an item according to its state. While mCanMakeUp is false the click is
    /// dropped entirely, including unlock and store requests.
    /// </summary>
    protected void OnSelectedItem(ScrollItem sender)
    {
        #region 触摸ItemSelect
        string type = sender.Template.Type;

        if (mCanMakeUp)
        {
            switch (sender.CurState)
            {
                // Items not yet applied are put on. Non-brush items take effect at once, play a
                // reaction clip and count toward finishing, with a one-in-five chance of a voice
                // line unless the entry voice is playing. Brushes only reset the collision flag,
                // because their paint is applied in OnMovingItem.
                case ScrollItem.State.Normal:
                case ScrollItem.State.New:
                    m_scrollContainer.RefreshCurScrollList();
                    mRole.PutonDress(type, sender.Template.key, true);
                    if (sender.Template.IsPaintbrush == false)
                    {
                        if (WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P001"))
                        {
                            Common.PlaySoundEffect("P001:002");
                        }

                        if (mRole.PlayAnimation("ani" + type, 0.1f, 1, 1, false))
                        {
                            // Removing the handler before adding it keeps a single
                            // GoBackNormalIdle subscription however many items are clicked.
                            mRole.OnAnimationCompleted -= GoBackNormalIdle;
                            mRole.OnAnimationCompleted += GoBackNormalIdle;
                        }

                        // Random idles stay off until GoBackNormalIdle runs after the reaction
                        // clip.
                        randomIdleController.isEnable = false;
                        CheckGameFinish();
                    }
                    else
                    {
                        mIsCollide = false;
                    }
                    break;
                // Clicking a selected non-brush item takes it off. Lipstick and lipgloss brushes
                // are put on again instead, and other brushes do nothing here.
                case ScrollItem.State.Selected:
                    m_scrollContainer.RefreshCurScrollList();

                    if (sender.Template.IsPaintbrush == false)
                    {
                        mRole.TakeoffDress(type);
                    }
                    else
                    {
                        if (type == Role.E_DressUpType.Lipstick.ToString() || type == Role.E_DressUpType.Lipgloss.ToString())
                        {
                            mRole.PutonDress(type, sender.Template.key, true);
                            mIsCollide = false;
                        }
                    }
                    break;
                case ScrollItem.State.GetFree:
                    // Flags the item and requests the reward video for its free key.
                    sender.isLockState = true;
                    WJUtils.PlayGetFreeRewardVideo(sender.GetFreeKey, true);
                    break;
                case ScrollItem.State.Locked:
                    Store.ShowMiniStore(Store.StoreType.MakeUp);
                    break;
                case ScrollItem.State.LevelLimit:
                    break;
                case ScrollItem.State.Costed:
                    break;
                default:
                    break;
            }

            mCanMakeUp = false;
            // Cancelling first restarts the 0.3 s window rather than stacking several pending
            // resets.
            CancelInvoke("OnChangeToCanDressup");
            Invoke("OnChangeToCanDressup", 0.3f);
        }
        #endregion
    }

    protected void OnChangeToCanDressup()
    {
        mCanMakeUp = true;
    }

    /// <summary>
    /// Dragging an item out runs the same logic as a click; for brushes it then zooms the camera
    /// toward the eyes or the mouth.
    /// </summary>
    protected void OnDragOutItem(ScrollItem sender)
    {
        OnSelectedItem(sender);

        #region 拖拽出Item效果
        if (sender.Template.IsPaintbrush)
        {
            Common.PlaySoundEffect("Common:007");
            string type = sender.Template.Type;
            // 镜头移动
            P001Role.E_DressUpType enumType = Role.ConversionDressUpToEnum(type);
            if (enumType == Role.E_DressUpType.Eyeline || enumType == Role.E_DressUpType.Eyeshadow)
            {
                // Zooms only from the unzoomed state, so a second eye drag does not replay the
                // clip; OnTypeChange later plays it in reverse.
                if (mCurCameraAniType == E_CameraAniType.Origion)
                {
                    mCurCameraAniType = E_CameraAniType.EyesPos;
                    P001Scene.PlayLegacyAnimation(mSceneCamera, "aniEyesPos", false);
                }
            }
            else if (enumType == Role.E_DressUpType.Lipgloss || enumType == Role.E_DressUpType.Lipstick)
            {
                if (mCurCameraAniType == E_CameraAniType.Origion)
                {
                    mCurCameraAniType = E_CameraAniType.MouthPos;
                    P001Scene.PlayLegacyAnimation(mSceneCamera, "aniMouthPos", false);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Called as a dragged brush moves. Every hit on the role paints and counts toward finishing,
    /// and the latest result is kept in mIsCollide.
    /// </summary>
    protected void OnMovingItem(ScrollItem sender, Vector3 collisionPos)
    {
        string type = sender.Template.Type;

        if (sender.Template.IsPaintbrush)
        {
            mIsCollide = mRole.PaintBrush(collisionPos,type, sender.Template.key);
            if (mIsCollide)
            {
                CheckGameFinish();
            }
        }
    }

    /// <summary>
    /// When a brush is released, saves the painted type and, except for eye makeup, plays its
    /// reaction clip; returns false for every item.
    /// </summary>
    protected bool OnMovingEnd(ScrollItem sender, Vector3 collisionPos)
    {
        if (sender.Template.IsPaintbrush)
        {
            if (mIsCollide)
            {
                if (WJUtils.RandomInt(5) == 0 && !Common.IsPlaySoundEffect("Enter:P001"))
                {
                    Common.PlaySoundEffect("P001:002");
                }
            }

            string type = sender.Template.Type;
            mRole.SavePaint(type);

            // Eyeline and Eyeshadow get no reaction clip, so the random idle setting is also left
            // unchanged for them.
            if (type != "Eyeline" && type != "Eyeshadow")
            {
                if (mRole.PlayAnimation("ani" + type, 0.1f, 1, 1, false))
                {
                    mRole.OnAnimationCompleted -= GoBackNormalIdle;
                    mRole.OnAnimationCompleted += GoBackNormalIdle;
                }
                randomIdleController.isEnable = false;
            }
        }


        return false;
    }

    protected void OnReturnBackItem(ScrollItem sender)
    {
    }

    /// <summary>
    /// Runs on every category change and once at the end of the intro slide. It resets the role's
    /// rotation, reverses any camera zoom, switches between the side and front pose for eyeshadow,
    /// and restarts the hint blink for makeup types.
    /// </summary>
    protected void OnTypeChange(string typeString)
    {
        mCurType = typeString;

        mFingerTip.EnableTip = false;
        mFingerTip.EnableTip = true;

        mRole.ResetLookAt();
        // 镜头回归
        if (mCurCameraAniType != E_CameraAniType.Origion)
        {
            if (mCurCameraAniType == E_CameraAniType.EyesPos)
            {
                // Reversing the clip that zoomed in returns the camera to its start. For example,
                // after an eyeliner drag sets EyesPos, choosing blusher plays aniEyesPos backwards
                // and resets the state to Origion.
                P001Scene.PlayLegacyAnimation(mSceneCamera, "aniEyesPos", true);
            }
            else if (mCurCameraAniType == E_CameraAniType.MouthPos)
            {
                P001Scene.PlayLegacyAnimation(mSceneCamera, "aniMouthPos", true);
            }
            mCurCameraAniType = E_CameraAniType.Origion;
        }

        // 侧脸显示
        bool isPlayingAniClose = (mRole.IsPlaying("aniClose") || mRole.IsPlaying("aniClose_A"));
        // Eyeshadow turns the role to profile with aniClose_A, unless a close clip is already
        // playing, and dims both eyeline meshes to 0.2 alpha. When the clip ends,
        // RefreshRoleMeshCollider rebakes the colliders for the new pose.
        if (typeString == "Eyeshadow")
        {
            //侧脸特效
            if(!isPlayingAniClose)
            {
                mRole.PlayAnimation("aniClose_A", 0.1f, 1, 1, true);
                mRole.OnAnimationCompleted -= GoBackNormalIdle;
                mRole.OnAnimationCompleted += RefreshRoleMeshCollider;

                Material mat1 = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject, "eyeline_R").renderer.material;
                Material mat2 = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject, "eyeline_L").renderer.material;
                mat1.DOColor(new Color(1, 1, 1, 0.2f), 0.2f);
                mat2.DOColor(new Color(1, 1, 1, 0.2f), 0.2f);
            }
        }
        else
        {
            // Leaving eyeshadow while in profile plays aniClose_B, restores eyeline alpha to 1,
            // and swaps the completion handler back to GoBackNormalIdle.
            if(isPlayingAniClose)
            {
                mRole.PlayAnimation("aniClose_B", 0.1f, 1, 1, true);
                mRole.OnAnimationCompleted -= RefreshRoleMeshCollider;
                mRole.OnAnimationCompleted += GoBackNormalIdle;

                Material mat1 = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject, "eyeline_R").renderer.material;
                Material mat2 = WJUtils.FindGameObjectByNameInAllChildren(mRole.gameObject, "eyeline_L").renderer.material;
                mat1.DOColor(new Color(1, 1, 1, 1), 0.2f);
                mat2.DOColor(new Color(1, 1, 1, 1), 0.2f);
            }
        }
        // 刷新动画提示框
        if (mTipTweenSequence != null)
        {
            // The old blink sequence is killed without completing, so it cannot keep fading the
            // previous material.
            mTipTweenSequence.Kill(false);
        }
        mCurMaterial.DOKill(false);
        if (typeString == "Eyeline" || typeString == "Eyeshadow" || typeString == "Blusher" || typeString == "Lipstick" || typeString == "Lipgloss")
        {
            if (mCurMaterial != null)
            {
                // Hides the previous hint at once before switching to this category's material.
                mCurMaterial.color = new Color(1, 1, 1, 0);
            }
            mCurMaterial = mTipMaterials[typeString];
            TipAnimation(true);
            randomIdleController.isEnable = false;
            // Returns to makeupIdle unless a close clip is playing, so the profile turn is not cut
            // off.
            if (typeString != "Eyeshadow" && !mRole.IsPlaying("aniClose") && !mRole.IsPlaying("aniClose_A") && !mRole.IsPlaying("aniClose_B"))
            {
                mRole.PlayAnimation("makeupIdle", 0.1f, 1, 1, true);
            }
        }
        else
        {
            // Non-makeup categories re-enable random idles and fade the hint out.
            randomIdleController.isEnable = true;
            TipAnimation(false);
        }
    }

    protected string QueryScrollItemKeyByType(string itemTypeStr)
    {
        // Supplies the container with the stored dress key for this role and type.
        return Singleton<GameProgressData>.Instance.QueryDress(mRole.RoleKey, itemTypeStr);
    }

    /// <summary>
    /// When enabled, builds an endless loop: three fade-in, fade-out cycles with 0.3 s steps and
    /// 0.3 s gaps, then a 5 s pause, about 8.3 s per loop (eleven 0.3 s steps plus 5 s). When
    /// disabled, fades the current hint to transparent.
    /// </summary>
    protected void TipAnimation(bool isEnable)
    {
        if (isEnable)
        {
            mTipTweenSequence = DOTween.Sequence();
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 1), 0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 0), 0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 1), 0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 0), 0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 1), 0.3f));
            mTipTweenSequence.AppendInterval(0.3f);
            mTipTweenSequence.Append(mCurMaterial.DOColor(new Color(1, 1, 1, 0), 0.3f));
            mTipTweenSequence.AppendInterval(5);
            mTipTweenSequence.SetLoops(-1);
        }
        else if (mCurMaterial != null)
        {
            mCurMaterial.DOColor(new Color(1, 1, 1, 0), 0.3f);
        }
    }


    protected void RefreshRoleMeshCollider()
    {
        // Runs once after aniClose_A ends and unsubscribes itself.
        mRole.OnAnimationCompleted -= RefreshRoleMeshCollider;

        string[] arr = new string[] { "eyeshadow_R", "eyeshadow_L", "eyeline_R", "eyeline_L" };

        GameObject target = mRole.gameObject;
        for (int j = 0; j < arr.Length; j++)
        {
            GameObject go = WJUtils.FindGameObjectByNameInAllChildren(target, arr[j]);
            MeshCollider meshCollider = go.GetComponent<MeshCollider>();
            SkinnedMeshRenderer skin = go.GetComponent<SkinnedMeshRenderer>();
            // Bakes each eye mesh's current skinned pose into a new Mesh for its MeshCollider, so
            // brush hits match the profile pose rather than the rest pose.
            Mesh bakedMesh = new Mesh();

            skin.BakeMesh(bakedMesh);
            meshCollider.sharedMesh = bakedMesh;
        }
    }

    protected void CheckGameFinish()
    {
        // Shows the next button and its particle effect the first time any makeup is applied;
        // later calls do nothing.
        if (mIsOkBtnShowd == false)
        {
            mIsOkBtnShowd = true;
            mNextBtn.SetActive(true);
            Common.ShowParticles("Particles/home/fangshe", mNextBtn, -1).transform.localPosition = new Vector3(0, 0, 60);
        }
    }

    protected void OnClickNextBtn()
    {
        GotoScene(PageNumber.P002.ToString(), "LoadingScene");
        OnExit();
    }

    protected void OnTouchBgBegin(NGUIEventDelegate eventDelegate)
    {
        bgParticle.Play();

        // Places the particles at the touch point converted through the UI camera.
        bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
    }

    protected void OnTouchBgMoving(NGUIEventDelegate eventDelegate)
    {
        bgParticle.gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
    }

    protected void OnTouchBgEnd(NGUIEventDelegate eventDelegate)
    {
        bgParticle.Stop();
    }

    protected void RandomAnimation()
    {
        // Random idles replace only makeupIdle, so reaction and pose clips are not interrupted.
        if (mRole.IsPlaying("makeupIdle"))
        {
            string aniName = idleAnimationArr[WJUtils.RandomInt(idleAnimationArr.Length)];
            mRole.PlayAnimation(aniName, 0.1f, 1, 1, true);
            mRole.OnAnimationCompleted += GoBackNormalIdle;
        }
    }

    protected void GoBackNormalIdle()
    {
        // Unsubscribes itself, so each subscription brings the role back to idle once.
        mRole.OnAnimationCompleted -= GoBackNormalIdle;
        mRole.PlayAnimation("makeupIdle", 0.1f, 1, 1, true);
        if (mCurType != "Eyeline" && mCurType != "Eyeshadow" && mCurType != "Blusher" && mCurType != "Lipstick" && mCurType != "Lipgloss")
        {
            randomIdleController.isEnable = true;
        }
    }

    /// <summary>
    /// Plays a legacy clip forward or backward from its current time. Forward keeps the time and
    /// uses speed 1. Reverse uses speed -1 and, if the time is 0, starts from the clip length; for
    /// example, a 1.5 s clip at time 0 plays back from 1.5 s.
    /// </summary>
    public static void PlayLegacyAnimation(GameObject target, string animationName, bool isReverse)
    {
        float time = target.animation[animationName].time;

        if(!isReverse)
        {
            target.animation[animationName].time = time;
            target.animation[animationName].speed = 1;
            target.animation.CrossFade(animationName);
        }
        else
        {
            time = time != 0 ? time : target.animation[animationName].length;
            target.animation[animationName].time = time;
            target.animation[animationName].speed = -1;
            target.animation.CrossFade(animationName);
        }
    }
}
