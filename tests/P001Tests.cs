/*
 * Plays the makeup page P001 from boot and checks the results in scene objects, preferences,
 * textures and written PNG files. Every test first calls ToP001, which picks princess 1001 and
 * waits for the scene to load. The helpers then find the princess's P001Role and read the brow
 * material's texture and the XMCanvas paint surfaces by name. RedPixels counts strongly red
 * pixels, which shows that eyeline paint reached a texture, whether in memory or loaded back from
 * disk.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The makeup page P001, played from the boot: skip the title, choose princess 1001.</summary>
	public class P001Tests
	{
		/// <summary>
		/// The first item of the eyeline page's scroll list, dragged by the painting tests.
		/// </summary>
		const string EyelineBrush = "EyelinePage/ScrollItem#1/Icon";

		static TestGame ToP001()
		{
			var game = new TestGame().ToSelect();
			game.Run("tap 1001_Root", "wait 8");
			Assert.Contains("P001", EngineHost.LoadedScenes);
			return game;
		}

		static P001Role Princess { get { return Object.FindObjectOfType<P001Role>(); } }

		static Texture BrowTexture
		{
			// Material slot 3 of princess_01 is the one whose texture name changes between
			// brow_01_d and brow_02_d as brows go on and off.
			get { return WJUtils.FindGameObjectByName(Princess.gameObject, "princess_01").GetComponent<Renderer>().materials[3].mainTexture; }
		}

		static XMCanvas Canvas(string element)
		{
			return WJUtils.FindGameObjectByNameInAllChildren(Princess.gameObject, element).GetComponent<XMCanvas>();
		}

		/// <summary>
		/// A pixel counts when r &gt; 0.9 and g &lt; 0.1: pure red (1, 0, 0) is counted, while
		/// white and the grey of the blank screen are not.
		/// </summary>
		static int RedPixels(Texture2D texture)
		{
			int n = 0;
			foreach (Color c in texture.GetPixels())
			{
				if (c.r > 0.9f && c.g < 0.1f)
					n++;
			}
			return n;
		}

		[Fact]
		public void TappingABrowItemPutsItOnAndTappingItAgainTakesItOff()
		{
			var game = ToP001();
			Assert.Equal("brow_01_d", BrowTexture.name);
			Assert.Null(GameObject.Find("NextSceneBtn"));

			game.Run("tap BrowPage/ScrollItem#2/Icon");
			Assert.Equal("brow_02_d", BrowTexture.name);
			// The preference holds the item's name while it is worn and an empty string once it is
			// taken off.
			Assert.Equal("Brow_02", game.Pref("[Role1001_DressBrow]"));
			Assert.True(Princess.IsPlaying("aniBrow"));
			Assert.NotNull(GameObject.Find("NextSceneBtn"));

			// A second tap within 0.3 s is ignored; after that it takes the brow off.
			game.Run("tap BrowPage/ScrollItem#2/Icon");
			Assert.Equal("brow_02_d", BrowTexture.name);
			game.Run("wait 0.3", "tap BrowPage/ScrollItem#2/Icon");
			Assert.Equal("brow_01_d", BrowTexture.name);
			Assert.Equal("", game.Pref("[Role1001_DressBrow]"));

			// The Next button's sparkle comes with its first showing only.
			game.Run("wait 0.3", "tap BrowPage/ScrollItem#3/Icon");
			// After a third item is put on, exactly one particle system must be under the Next
			// button.
			Assert.Single(GameObject.Find("NextSceneBtn").GetComponentsInChildren<ParticleSystem>());
		}

		[Fact]
		public void DraggingAnEyelineBrushAcrossTheEyesPaintsThemAndBakesThePaint()
		{
			var game = ToP001();
			game.Run("tap Eyeline", "wait 3", "drag " + EyelineBrush + " -350 0");

			Assert.True(GameObject.Find("Art/Camera").GetComponent<Animation>().IsPlaying("aniEyesPos"));
			// Role's private mMakeUpElements is read by reflection, so renaming it or changing its
			// type breaks this cast.
			var elements = (Dictionary<Role.E_DressUpType, List<MakeUpElement>>)typeof(Role)
				.GetField("mMakeUpElements", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Princess);
			foreach (MakeUpElement element in elements[Role.E_DressUpType.Eyeline])
			{
				Assert.True(element.target.GetComponent<XMCanvas>().IsFinishDraw(0.01f));
				Assert.True(element.isSaved);
				Assert.True(RedPixels(element.saveTexture) > 0);
			}
			// A canvas the brush never touched must still fail the same 0.01 tolerance.
			Assert.False(Canvas("eyeshadow_R").IsFinishDraw(0.01f));
		}

		[Fact]
		public void TappingTheEyelineTabShowsItsPageFlashesTheTipAndSendsTheCameraBack()
		{
			var game = ToP001();
			game.Run("tap Eyeline", "wait 0.4");
			Transform page = GameObject.Find("EyelinePage").transform;
			Assert.Null(GameObject.Find("BrowPage"));
			Assert.True(GameObject.Find("Tips").GetComponent<Renderer>().materials[1].color.a > 0.5f);

			// Opened for the first time, the page scrolls in from the list's end to its start.
			Assert.True(page.localPosition.y > 0f);
			game.Run("wait 2.6");
			// By 0.4 + 2.6 = 3 s the page must have settled at y 0, to one decimal place.
			Assert.Equal(0f, page.localPosition.y, 1);

			// Zoomed in on the eyes by a brush, the camera goes back when the tab changes.
			game.Run("drag " + EyelineBrush + " -350 0", "wait 1", "tap Blusher");
			// When the state is still enabled with speed -1, the zoom is playing backwards; one
			// second later it has finished.
			AnimationState zoom = GameObject.Find("Art/Camera").GetComponent<Animation>()["aniEyesPos"];
			Assert.True(zoom.enabled);
			Assert.Equal(-1f, zoom.speed);
			game.Run("wait 1");
			Assert.False(zoom.enabled);
			Assert.NotNull(GameObject.Find("BlusherPage"));
		}

		[Fact]
		public void DraggingThePrincessTurnsHer()
		{
			var game = ToP001();
			float before = Princess.transform.localRotation.eulerAngles.y;
			game.Run("drag 1001 100 0", "wait 0.3");
			// A drag of 100 to the right must lower the y angle by 25 degrees, compared to one
			// decimal place.
			Assert.Equal(before - 25f, Princess.transform.localRotation.eulerAngles.y, 1);
		}

		[Fact]
		public void TouchingTheBackgroundPlaysTheSparkleUntilRelease()
		{
			ToP001();
			ParticleSystem sparkle = GameObject.Find("UI Root/click").GetComponent<ParticleSystem>();
			Assert.False(sparkle.isPlaying);
			// Each host input is followed by one EngineHost.Frame before the sparkle is checked.
			UICamera.HostPress(GameObject.Find("BackGround"));
			EngineHost.Frame();
			Assert.True(sparkle.isPlaying);
			Vector3 at = sparkle.transform.position;
			UICamera.HostMove(new Vector2(40f, 0f));
			EngineHost.Frame();
			Assert.True(sparkle.transform.position.x > at.x);
			UICamera.HostRelease();
			EngineHost.Frame();
			Assert.False(sparkle.isPlaying);
		}

		[Fact]
		public void NextWritesTheMakeupPicturesAndGoesToP002()
		{
			var game = ToP001();
			game.Run("tap Eyeline", "wait 3", "drag " + EyelineBrush + " -350 0", "wait 0.5", "tap NextSceneBtn");
			foreach (string element in new string[] { "eyeline_R", "eyeline_L" })
			{
				// The 2 x 2 size is only a start, because LoadImage resizes the texture to the
				// PNG's own size.
				Texture2D saved = new Texture2D(2, 2);
				saved.LoadImage(File.ReadAllBytes(Path.Combine(game.Data, element + ".png")));
				Assert.True(RedPixels(saved) > 0);
			}
			// Lipstick was never painted here, and no lipstick.png may be written for it.
			Assert.False(File.Exists(Path.Combine(game.Data, "lipstick.png")));
			game.Run("wait 4");
			Assert.Contains("P002", EngineHost.LoadedScenes);
		}
	}
}
