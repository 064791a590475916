// The title movie scene (TitleCg) and the two scenes every scene change goes through
// (LoadingScene, LoadingBlankScene): just the objects their scripts look up.
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>Seconds the title movie lasts.</summary>
		public const float TitleMovieLength = 8f;

		static partial void RegisterTitle()
		{
			EngineHost.Scenes["TitleCg"] = BuildTitleCg;
		}

		static partial void RegisterLoading()
		{
			EngineHost.Scenes["LoadingScene"] = BuildLoadingScene;
			EngineHost.Scenes["LoadingBlankScene"] = () => Build.Obj("LoadingBlankScene").AddComponent<LoadingBlankScene>();
		}

		/// <summary>The movie on the TV box, the full-screen cover that toggles Skip, and Skip.</summary>
		static void BuildTitleCg()
		{
			GameObject uiRoot = Page();
			// NGUI's UI camera clips from -10 to 10; TitleCgScene does not run PBase.SuperStart,
			// which moves the camera back on the other pages, so the touch ray must start behind
			// the widgets.
			Camera uiCam = uiRoot.transform.Find("Camera").GetComponent<Camera>();
			uiCam.nearClipPlane = -10f;
			uiCam.farClipPlane = 10f;

			GameObject tv = Build.Obj("TV");
			MMT.MobileMovieTexture movie = Build.Obj("MovieTexture", tv).AddComponent<MMT.MobileMovieTexture>();
			movie.length = TitleMovieLength;
			movie.Path = "TitleCg.mp4";

			GameObject cover = Build.Obj("EventCover", uiRoot);
			cover.AddComponent<UIWidget>();
			cover.AddComponent<BoxCollider>().size = new Vector3(1024f, 768f, 1f);
			// The cover only toggles Skip: no press wobble (its handler drops the touch, so a
			// wobble would never go back).
			cover.AddComponent<DragObject>().NoTouchEffect = true;

			GameObject skip = Build.Obj("Skip", uiRoot, new Vector3(420f, -320f, 0f));
			skip.AddComponent<UISprite>();

			Build.Obj("TitleCgScene").AddComponent<TitleCgScene>();
		}

		/// <summary>The loading cover: LoadingScene on the root, the "Loading" page with its open/close clips.</summary>
		static void BuildLoadingScene()
		{
			GameObject root = Build.Obj("LoadingScene");
			GameObject loading = Build.Obj("Loading", root);
			Animation animation = loading.AddComponent<Animation>();
			foreach (string name in new string[] { "open", "close" })
			{
				AnimationClip clip = new AnimationClip();
				clip.name = name;
				clip.length = 0.5f;
				animation.AddClip(clip, name);
			}
			Build.Obj("ReviewVersion", root);
			root.AddComponent<LoadingScene>();
		}
	}
}
