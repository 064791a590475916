/*
 * Moves between scenes behind a loading overlay. GotoScene stores the target and fade time in
 * static fields and adds the loading scene. That scene's instance fades in, loads a blank scene,
 * waits, loads the target, fades out and destroys itself. Static IsLoading blocks overlapping
 * requests until the fade-out finishes.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour
{
	public static bool IsLoading = false;
	public static float FadeDuration;
	public enum FadeType	{Camera_Fade, Fade_01}
	public FadeType LoadingFadeType = FadeType.Fade_01;

	/// <summary>
	/// Becomes the target scene only after fade-out completes; ShouldDisplayVideoAds is true once
	/// it is no longer TitleCg.
	/// </summary>
	static string sCurScene = "TitleCg";
	static string sNextScene = string.Empty;
	protected LoadingFade mLoadingFade;

	public static void GotoScene (string toSceneKey, string loadingSceneName = "LoadingScene", float fade_time = 0.5f)
	{
		if (IsLoading) {
			return ;
		}
		
		// 暂时解决，这样下个场景永远都无法访问 _LBLibraryUnity_ 中的东西了，先不管了，先解决有东西的问题先。
		GameObject _LBLibraryUnity_ = GameObject.Find("_LBLibraryUnity_");
		if (_LBLibraryUnity_ != null) {
			_LBLibraryUnity_.transform.parent = null;
		}

		FadeDuration = fade_time;
		sNextScene = toSceneKey;
		IsLoading = true;
		Application.LoadLevelAdditive(loadingSceneName);
	}

	protected void Awake ()
	{
		if (LoadingFadeType == FadeType.Camera_Fade) {
			mLoadingFade = LoadingCameraFade.Create(gameObject);
		} else {
			mLoadingFade = LoadingFade01.Create(gameObject);
		}

		if (GameUtils.IsSpecialIos()) {
			GameObject.Find("ReviewVersion").SetActive(true);
		} else {
			GameObject.Find("ReviewVersion").SetActive(false);
		}
	}

	protected void Start ()
	{
		// Keeps this object and its fade alive through the two single-mode loads that follow.
		DontDestroyOnLoad(gameObject);
		
		mLoadingFade.FadeIn(FadeDuration, () => {
			StartCoroutine(LoadNextScene());
		});
	}
	
	protected IEnumerator LoadNextScene ()
	{
		bool isShowChartBoost = false;
		//根据chartboost游戏数据添加show次数（这样添加后面直接调用ShowChartBoost即显示广告）
		if (GameProgressData.GameLevel % 3 == 0 && GameProgressData.GameLevel != 0)
		{
			Common.ShowChartBoost(true, false, WJUtils.ChartboostLocation.Default);
			GameProgressData.GameLevel = 0;
			isShowChartBoost = true;
		}

		// 不要用 Resources.UnloadUnusedAssets(); 也不要用 System.GC.Collect(); 
		yield return Application.LoadLevelAsync("LoadingBlankScene");     // 因为小空场景的加载已经清理了前面的内存。

		yield return new WaitForSeconds(0.3f);
		yield return Application.LoadLevelAsync(sNextScene);			//大场景加载新场景时会gc（但是如果小空的gc关闭的话资源不会emptied）
		
		mLoadingFade.FadeOut(FadeDuration, () => {
			IsLoading = false;
			DestroyImmediate(gameObject, true);
			sCurScene = sNextScene;
		});
	}
	
	protected bool ShouldDisplayVideoAds ()
	{
		if (sCurScene != "TitleCg") {
			return true;
		}
		return false;
	}	
}
