/*
 * The interface LoadingScene drives: FadeIn before loading and FadeOut after, each running its
 * callback when finished.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public abstract class LoadingFade : MonoBehaviour
{
	public abstract void FadeIn (float duration, TweenDelegate.TweenCallback callback);
	public abstract void FadeOut (float duration, TweenDelegate.TweenCallback callback);
}
