/*
 * Abstract page base that adds, on top of PBase, a top-left menu, per-page music and entry voice,
 * photo saving and a completion flow. SuperAwake builds the menu and counts entries, SuperStart
 * starts the music, and OnLoaded plays the entry voice, each after the base behaviour. Saved
 * snapshots go into eight rotating slots. The Next button, once wired by AutoInitRightTopButton,
 * slides in or out on demand.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 小游戏类
/// </summary>
public abstract class PMiniGame : PBase
{
    /// <summary>
    /// Static, so it counts SuperAwake calls across every mini-game scene for the whole run.
    /// </summary>
    public static int sGameEnterTimes = 0;
    protected bool mIsNeedShowGemGift = false;
    protected GameObject nextButton;
    /// <summary>
    /// Photo index recorded after the last save from the open viewer; -1 means nothing has been
    /// saved since the viewer last closed.
    /// </summary>
    protected int lastIndex = -1;
    protected override void SuperAwake()
    {
        base.SuperAwake();
        AutoInitLeftTopButton();

        sGameEnterTimes++;
    }

    protected override void SuperStart()
    {
        base.SuperStart();

        PlayBackgroundMusic();
        RemoveTakephoto();
        
    }

    protected override void OnLoaded()
    {
        base.OnLoaded();

        PlayEnterVoice();
    }
    
    /// <summary>
    /// 退出游戏
    /// </summary>
    protected virtual void OnExit()
    {
        WJSound2D.StopAllEffect();
    }

    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    protected void PlayBackgroundMusic()
    {
        PageNumber pageNumber = GetPageNum();
        // P001 and P002 share one track. P003 changes the music only when CurrentVideoIndex is -1,
        // otherwise whatever is playing continues. TitleCg plays nothing here.
        switch (pageNumber)
        {
            case PageNumber.Select :
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:Homepage").Name);
                break;
                
            case PageNumber.P001 :
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:001").Name);
                break;
            
            case PageNumber.P002:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:001").Name);
                break;
            
            case PageNumber.P003 :
                if(GameProgressData.CurrentVideoIndex == -1 )
                    WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:002").Name);
                break;
                
            case PageNumber.Photo:
                WJSound2D.PlayBackgroundMusic("Audio/" + SoundTemplate.Tem("BGM:Homepage").Name);
                break;
        }
    }

    protected void PlayEnterVoice()
    {
        PageNumber pageNumber = GetPageNum();
        // The sound key is "Enter:" plus the enum name, for example "Enter:P001". P003 uses the
        // same video-index condition as its music.
        switch (pageNumber)
        {
            case PageNumber.Select:
            case PageNumber.P001:
            case PageNumber.P002:
            case PageNumber.Photo:
                Common.PlaySoundEffect("Enter:" + pageNumber.ToString());
                break;

            case PageNumber.P003:
                if(GameProgressData.CurrentVideoIndex == -1)
                Common.PlaySoundEffect("Enter:" + pageNumber.ToString());
                break;
            
        }
    }

    public virtual void CompleteGame(float delay = 0, int expRewards = 0, int gemRewards = 0, bool needShowGift = false)
    {
        mIsNeedShowGemGift = needShowGift;

        // Delays under 0.001 s run at once instead of through Invoke.
        if (delay >= 0.001f)
        {
            Invoke("OnExcCompleteGame", delay);
        }
        else
        {
            OnExcCompleteGame();
        }
    }

    protected virtual void OnExcCompleteGame()
    {
        // When needShowGift was set, the base version neither changes scene nor exits.
        if (!mIsNeedShowGemGift)
        {
            GotoScene("P001", "LoadingScene");
            OnExit();
        }
        

    }

    protected virtual void AutoInitLeftTopButton()
    {
        CreateGameMenu("UI/Base/Prefabs/MiniGameGoback");
    }

    protected void AutoInitRightTopButton()
    {
        // Must run before ShowNextButton or HideNextButton, which both use nextButton.
        nextButton = GameObject.Find("Next");
        (nextButton.GetComponent<UIButton>()).onClick.Add(new EventDelegate(this, "OnClickNext"));

        KeepSideWidget keepSideWidget = nextButton.AddComponent<KeepSideWidget>();
        keepSideWidget.PlaceToSide(UIAnchor.Side.TopRight);
    }

    protected override void AutoInitSnapShot()
    {
        base.AutoInitSnapShot();
        mSnapshot.OnClickSave += OnSnapshotClickSave;
    }

    //判断一下，如果当前的index改变才会保存
    protected void OnSnapshotClickSave()
    {
        // Example: with PhotoIndex 7 the shot is saved under PhotoName + "7", then the index wraps
        // to 0, so slots 0 to 7 are reused in turn. lastIndex becomes 0, so saving the same shot
        // again is skipped until the viewer closes.
        int currentIndex = GameProgressData.PhotoIndex;
        if (lastIndex != currentIndex)
        {
            string key = Singleton<GameProgressData> .Instance.PhotoName + currentIndex;
            if (GameUtils.SaveTextureToPersistent(captureTex, key))
            {
                Debug.Log("Saved Successfully:" + Application.persistentDataPath);
            }

            currentIndex++;
            currentIndex %= 8;
            GameProgressData.PhotoIndex = currentIndex;
            lastIndex = currentIndex;
        }
    }

    protected override void OnNotifySnapshotClose()
    {
        base.OnNotifySnapshotClose();
        // Resetting lets the next snapshot be saved.
        lastIndex = -1;
    }

    protected virtual void OnClickGoback()
    {
        GotoScene ("Select","LoadingScene");

        // Effects are stopped after the scene change has been scheduled.
        OnExit();
    }

    virtual protected void OnClickNext()
    {
    }

    #region 类方法
    /// <summary>
    /// 显示下一个按钮
    /// </summary>    
    public void ShowNextButton(KeepSideWidget.EventKeepSideWidget call = null, float delay = 0)
    {
        KeepSideWidget keepSideWidget = nextButton.GetComponent<KeepSideWidget>();
        // Restores the collider that HideNextButton emptied, so the button can be tapped again.
        NGUITools.UpdateWidgetCollider(nextButton.GetComponent<BoxCollider>(), true);
        keepSideWidget.MoveIn(0.3f, Ease.InOutSine, call, delay);
    }
    /// <summary>
    /// 隐藏下一个按钮
    /// </summary>
    public void HideNextButton(KeepSideWidget.EventKeepSideWidget call = null, float delay = 0)
    {
        KeepSideWidget keepSideWidget = nextButton.GetComponent<KeepSideWidget>();
        // A zero-size collider keeps the hidden button from receiving taps.
        nextButton.GetComponent<BoxCollider>().size = Vector3.zero;
        keepSideWidget.MoveOut(0.3f, Ease.InOutSine, call, delay);
    }

    protected void RemoveTakephoto()
    {
    }

    
    #endregion
}
