/*
 * Plays the opening movie and then moves to the selection scene. SuperAwake builds a hidden skip
 * button, sizes the movie surface to the screen and prepares a full-screen touch cover. OnLoaded
 * activates that cover together with the movie and its sound. Tapping the cover toggles the skip
 * button's fade, and either a skip click or the movie's end leads through OnSkipClick to the scene
 * change.
 */
using UnityEngine;
using Holoville.HOTween;

public class TitleCgScene : PBase
{
	protected MMT.MobileMovieTexture mMovie;
    //--------------------------------------------------------------
    protected DragObject mSkip;
    //--------------------------------------------------------------
    protected DragObject mEventCover;
    //--------------------------------------------------------------
    protected GameObject mTVbox;
    protected bool mIsShowSkip = false;
    protected override void SuperAwake()
    {
		// The flag is saved before InitEventCover reads it, so the tap-to-show-skip handler is
		// always added.
		UnityEngine.PlayerPrefs.SetInt("CG_Showed",1);
		UnityEngine.PlayerPrefs.Save();
		AutoInitEventMask ();
        InitSkipButton();
        InitMovie();
        InitEventCover();
    
    }

    //--------------------------------------------------------------
    protected override void SuperStart()
    {
		
    }

    //--------------------------------------------------------------
    protected override void OnLoaded()
	{
		mMovie.Play();
		Common.PlaySoundEffect("CG:01");
		mEventCover.gameObject.SetActive(true);
		
		
	}


	//--------------------------------------------------------------
	protected override void SuperDestroy()
    {
		// Common.ShowChartBoost is called on leaving the scene only when
		// WJUtils.IsFirstRunAfterInstall returns false.
		if(!WJUtils.IsFirstRunAfterInstall())
		{
			Common.ShowChartBoost( true , true , WJUtils.ChartboostLocation.Startup);
		}
	}

    //--------------------------------------------------------------
    protected void InitSkipButton()
    {
		mSkip = GameObject.Find("Skip").AddComponent<DragObject>();
		mSkip.OnClick += OnSkipClick;
		mSkip.TouchEffectRotationBy = Vector3.zero;
		mSkip.TouchEffectPositionBy = Vector3.zero;
        mSkip.CanDragMove = false;
		UISprite sprite = mSkip.GetComponent<UISprite>();
		
        // Starts fully transparent; ShowSkip fades it in.
        sprite.alpha = 0;
    }

    //--------------------------------------------------------------
    protected void InitMovie()
    {
        mMovie = GameObject.Find("MovieTexture").GetComponent<MMT.MobileMovieTexture>();
		mMovie.onFinished += OnMovieFinish;
		
		float movieHeightRatio = 0.0f;
		// Width is twice the screen aspect and height is 0.6 of that: a 1920 by 1080 screen gives
		// about 3.56 by 2.13.
		float movieWidth = (float)Screen.width / Screen.height * 2;
		movieHeightRatio = 0.6f;
        mTVbox = GameObject.Find("TV");
		mTVbox.transform.localPosition = Vector3.zero;
        mTVbox.transform.localScale = new Vector3(movieWidth,movieWidth* movieHeightRatio,1);
    }
    //--------------------------------------------------------------
    protected void InitEventCover()
    {
        mEventCover = GameObject.Find("EventCover").GetComponent<DragObject>();
		if(UnityEngine.PlayerPrefs.GetInt("CG_Showed",0) == 1)
		{
				mEventCover.OnTouchBegin += (( DragObject sender ) => 
				{
					if( mIsShowSkip )
					{
						HideSkip();
					}
					else
					{
						ShowSkip();
					}
					sender.RemoveEventFocus();
					return false;
				} );
			}
		// Kept inactive until OnLoaded, so taps before the movie starts are not handled.
		mEventCover.gameObject.SetActive(false);
    }
    //--------------------------------------------------------------
    protected void ShowSkip()
    {
        mIsShowSkip = true;
        UISprite sprite = mSkip.GetComponent<UISprite>();
        HOTween.Kill(sprite);
        // Killing any running alpha tween first makes rapid toggles end at the latest target.
        HOTween.To(sprite, 0.15f, "alpha", 1, false, EaseType.Linear, 0.0f);
    }
    //--------------------------------------------------------------
    protected void HideSkip()
    {
        mIsShowSkip = false;
        UISprite sprite = mSkip.GetComponent<UISprite>();
        HOTween.Kill(sprite);
        HOTween.To(sprite, 0.15f, "alpha", 0);
    }
    //--------------------------------------------------------------
    protected bool OnSkipClick(DragObject sender)
    {
        // A null sender comes from OnMovieFinish, which skips the button sound.
        if (sender != null)
        {
			Common.PlaySoundEffect("Common:button");

		}
        HideSkip();

		// Disabling the skip component and destroying the cover stop further taps from toggling
		// the button after the scene change is requested.
		mSkip.enabled = false;
        GotoScene(PageNumber.Select.ToString(), "LoadingScene");

        if (mEventCover)
		{
            Destroy(mEventCover.gameObject);
		}
		// Nulling the field lets the check above skip Destroy if this method runs again.
		mEventCover = null;

        return false;
    }

    //--------------------------------------------------------------
    protected void OnMovieFinish(MMT.MobileMovieTexture sender)
    {
        OnSkipClick(null);

        PlayerPrefs.SetInt("CG_Showed", 1);
        PlayerPrefs.Save();
    }

    //--------------------------------------------------------------
    protected override PageNumber GetPageNum()
    {
        return PageNumber.TitleCg;
    }
}
