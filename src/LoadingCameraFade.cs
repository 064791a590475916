/*
 * Fades the loading camera's image by blitting it through a colour material whose alpha is
 * tweened. FadeIn raises alpha to 1 and then switches to a plain blit; FadeOut switches back to
 * the material and tweens alpha to 0.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class LoadingCameraFade : LoadingFade
{
	protected Material mMat;
	protected bool mLoading;

	protected void Awake ()
	{
		mMat = new Material(Shader.Find("LBShader/Color"));
		mMat.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
	}

	public static LoadingCameraFade Create (GameObject loadingRoot)
	{
		return WJUtils.FindGameObjectByNameInAllChildren(loadingRoot, "Camera").AddComponent<LoadingCameraFade>();
	}
	
	protected void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (mLoading) {
			Graphics.Blit(source, destination);
		} else {
			Graphics.Blit(source, destination, mMat);
		}
    }

	public override void FadeIn (float duration, TweenDelegate.TweenCallback callback)
	{
		// Kill stops any running fade on the material, so an opposite fade cannot override this
		// one.
		HOTween.Kill(mMat);
		
		TweenParms parms = new TweenParms();
		parms.Prop("color", new Color(1.0f, 1.0f, 1.0f, 1.0f));
		parms.OnComplete(
			delegate() {
				mLoading = true;
				if (callback != null) {
					callback();
				}
			}
		);
		
		// FadeIn takes twice the requested duration.
		HOTween.To(mMat, duration * 2, parms);		// 透明->黑色
	}
	
	public override void FadeOut (float duration, TweenDelegate.TweenCallback callback)
	{
		mLoading = false;
		HOTween.Kill(mMat);
		
		TweenParms parms = new TweenParms();
		parms.Prop("color", new Color(1.0f, 1.0f, 1.0f, 0.0f));
		parms.OnComplete(callback);
		
		HOTween.To(mMat, duration, parms);			// 黑色->透明
	}
}
