/*
 * Runs a loading overlay once: on Start the object survives scene loads and calls
 * loadingFade.FadeIn over FadeDuration; on completion it waits 0.3 seconds, calls FadeOut, then
 * destroys itself.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using DG.Tweening;

public class SimulateLoading : MonoBehaviour
{
	public enum FadeType
	{ 
		Camera_Fade,
		Fade_01,
	}

	public FadeType LoadingFadeType = FadeType.Fade_01;
	public float FadeDuration;

	public LoadingFade loadingFade;

	void Awake()
	{
		GameUtils.ASSERT(loadingFade!=null , "loadingFade null");
	}

	void Start()
	{
		//DontDestroy
		DontDestroyOnLoad(this.gameObject);
		loadingFade.FadeIn(FadeDuration, delegate
		{
			StartCoroutine(LoadNextScene());
		});
	}

	IEnumerator LoadNextScene()
	{
		yield return new WaitForSeconds(0.30f);

		loadingFade.FadeOut(FadeDuration, delegate
		{
			DestroyImmediate(this.gameObject, true);
		});
	}
}
