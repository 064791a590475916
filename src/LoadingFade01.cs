/*
 * Plays the Loading child's open or close animation clip and runs the callback when a one-second
 * localScale tween to one completes. The callback timing is fixed at one second whatever duration
 * is passed.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class LoadingFade01 : LoadingFade
{
	protected GameObject mLoadingPage;

	protected void Awake ()
	{
		mLoadingPage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Loading");
	}

	public static LoadingFade01 Create (GameObject loadingRoot)
	{
		return loadingRoot.AddComponent<LoadingFade01>();
	}

	public override void FadeIn (float duration, TweenDelegate.TweenCallback callback)
	{
		// Killing earlier tweens stops a pending FadeOut callback from firing after FadeIn starts,
		// and the reverse.
		HOTween.Kill(mLoadingPage.transform);

		TweenParms parms = new TweenParms();
		parms.Prop("localScale", Vector3.one);
		parms.OnComplete(callback);
		HOTween.To(mLoadingPage.transform, 1.0f, parms);

		mLoadingPage.animation.Play("open");
	}
	
	public override void FadeOut (float duration, TweenDelegate.TweenCallback callback)
	{
		HOTween.Kill(mLoadingPage.transform);

		TweenParms parms = new TweenParms();
		parms.Prop("localScale", Vector3.one);
		parms.OnComplete(callback);
		HOTween.To(mLoadingPage.transform, 1.0f, parms);

		mLoadingPage.animation.Play("close");
	}
}
