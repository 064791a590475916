/*
 * Runs the splash scene at startup: it starts WJUtils, sets the ad and special-build flags,
 * removes any FPS counter, plays the title sound and tweens the two logo objects, then after
 * SPLASH_WAIT_TIME seconds runs Init and loads the first scene. While the app runs, it records
 * when focus is lost. Returning after more than 90 seconds refreshes the more-games data, checks
 * rating again and forces Common.ShowChartBoost. It also answers more-games popup events with
 * sounds.
 */
using UnityEngine;
using System;
using Holoville.HOTween;

public class ApplicationScene : WJApplication
{
	const string FIRST_SCENE_NAME = "TitleCg";
	const float SPLASH_WAIT_TIME = 3.0f;

	/// <summary>
	/// Set when focus is lost; until then it holds construction time, so an early foreground event
	/// is measured from startup.
	/// </summary>
	protected DateTime mEnterBackgroundTime = DateTime.Now;

	public ApplicationScene()	{	}
	
	/// <summary>
	/// 程序启动。
	/// </summary>
	public override void OnApplicationStart()
	{
		WJUtils.Start(Common.PACKAGE_NAME, "YOUR_DECRYPT_KEY");
		
		GameUtils.SetSpecialIos(false);		//不区分低端机、国内外版本
		WJUtils.SetAdsRemoved(true);		//去广告。
		
		GameObject fpsCounter = GameObject.Find("FPS Counter");
		if (fpsCounter)
		{
		    GameObject.DestroyImmediate(fpsCounter);
		}

		WJSound2D.PlayEffect("Audio/titlesound", false, 1.0f, 0.0f);
		
		ShowLibiigame("Libiigame", 1.0f);
		// Same tween with scaleY -1, so this object ends up mirrored vertically.
		ShowLibiigame("Libiigame_1", -1.0f);

		if (GameUtils.IsSpecialIos())
		{
			WJUtils.SetAdsRemoved(false);			//具体游戏处置  (false = 显示广告。)
			WJUtils.SetIapDisabled(true);
			GameObject.Find("ReviewVersion").SetActive(true);
		}
		else
		{
			GameObject.Find("ReviewVersion").SetActive(false);
		}

		// Invoke finds the method by its name string, so renaming LoadFirstScene stops the scene
		// change without a compile error.
		Invoke("LoadFirstScene", SPLASH_WAIT_TIME);
	}

	public override void OnApplicationWillEnterForeground ()
	{
		// Example: focus lost and regained 120 seconds later gives 120 > 90, so the refresh runs;
		// after 60 seconds nothing happens.
		if ((DateTime.Now - mEnterBackgroundTime).TotalSeconds > 90)
		{
			WJUtils.UpdateMoreGameData(Common.THIS_APP_ID);
			WJUtils.CheckRatingOnStartup(Common.RATE_TITLE, Common.RATE_MESSAGE, Common.RATE_URL, false);
			Common.ShowChartBoost(true, false, WJUtils.ChartboostLocation.HomeScreen);
		}
		Debug.Log("OnApplicationWillEnterForeground Done!");
	}
	
	public override void OnApplicationDidEnterBackground ()
	{
		Debug.Log("OnApplicationDidEnterBackground Done!");
	}
	
	void OnApplicationFocus(bool focus)
	{
	    if (!focus)
	    {
			mEnterBackgroundTime = DateTime.Now;
	    }
	}
	
	
	public override void OnMoreGameEvent (MoreGameEvent e)
	{
		switch (e) {
		case MoreGameEvent.Show:
		case MoreGameEvent.Selected:
			Common.PlaySoundEffectOneShot("Common:popup");
			
			break;
		
		case MoreGameEvent.Close:
			Common.PlaySoundEffectOneShot("Common:close");
			break;
		}
	}



	// =====================================================================================
	// Private
	// =====================================================================================
	
	private void ShowLibiigame(string icon, float scaleY)
	{
		GameObject go = GameObject.Find(icon);
		// Scales to (1, scaleY, 1) over 0.6 seconds with EaseOutBack after a 0.6 second delay; the
		// named object must exist or go.transform throws.
		HOTween.To(go.transform, 0.6f, "localScale", new Vector3(1.0f, scaleY, 1.0f), false, EaseType.EaseOutBack, 0.6f);
	}
	
	private void LoadFirstScene()
	{
		Init();
		Application.LoadLevel(FIRST_SCENE_NAME);
	}
	
	
	private void Init()
	{
		WJUtils.CallAction_Void(14, string.Empty);
		WJUtils.SyncHuaWeiStorePlist();
		
		WJUtils.UpdateMoreGameData(Common.THIS_APP_ID);
		WJUtils.CheckRatingOnStartup(Common.RATE_TITLE, Common.RATE_MESSAGE, Common.RATE_URL, false);

		// 必须在这儿调用，外部就不要调用了。
		WJUtils.PrepareAdsFullScreen(Common.GOODLE_ADS_ID_INTERSTITIAL);
	}
}
