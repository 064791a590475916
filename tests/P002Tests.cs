/*
 * Covers the dress-up page P002. ToP002 reaches it from boot through P001, putting on a brow so
 * that Next appears. The tests tap tabs and scroll items, then check the children under
 * Art/Role/1001, the camera's position, where the two scroll layers sit, the saved preferences and
 * the lines printed by the snapshot flow.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class P002Tests
	{
		/// <summary>Boot, skip the title, choose princess 1001, put on a brow in P001 and go Next to P002.</summary>
		static TestGame ToP002()
		{
			var game = new TestGame().ToSelect();
			// P001 gets 11 s to settle before the brow tap, and after Next 6 s are allowed for
			// P002 to become the current scene.
			game.Run("tap 1001_Root", "wait 11", "tap BrowPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 6");
			Assert.Equal("P002", TestGame.Current);
			return game;
		}

		static GameObject Role()
		{
			return GameObject.Find("Art/Role/1001");
		}

		static GameObject RoleChild(string name)
		{
			return WJUtils.FindGameObjectByNameInAllChildren(Role(), name);
		}

		[Fact]
		public void DressHairAndShoesItemsArePutOnAndTheDressIsSaved()
		{
			var game = ToP002();
			Assert.Null(GameObject.Find("NextSceneBtn"));
			game.Run("tap Dress", "wait 1", "tap DressPage/ScrollItem#2/Icon", "wait 1");
			Assert.True(RoleChild("dress_02").activeSelf);
			Assert.False(RoleChild("dress_01").activeSelf);
			// With dress_02 on, the shadow's x scale is expected to be 1.4.
			Assert.Equal(1.4f, RoleChild("shadow").transform.localScale.x, 3);
			Assert.Equal("Dress_02", game.Pref("[Role1001_DressDress]"));
			Assert.NotNull(GameObject.Find("NextSceneBtn"));

			// A crown sits at the location_crown child named after the hair's suffix, and follows a new hair.
			game.Run("tap Crown", "wait 1", "tap CrownPage/ScrollItem#1/Icon", "wait 1",
				"tap Hair", "wait 1", "tap HairPage/ScrollItem#2/Icon", "wait 1");
			Transform hair = RoleChild("location_hair").transform;
			Assert.Equal(1, hair.childCount);
			Assert.Equal("hair_02", hair.GetChild(0).name);
			// The crown hangs under the location_crown child named after the hair's suffix (_02
			// for hair_02), and _01 must be left empty.
			Assert.Equal("crown_01", RoleChild("location_crown").transform.Find("_02").GetChild(0).name);
			Assert.Equal(0, RoleChild("location_crown").transform.Find("_01").childCount);

			game.Run("tap Shoes", "wait 1", "tap ShoesPage/ScrollItem#2/Icon", "wait 1");
			// Slot 7 of princess_01 carries the shoes, and only the end of the texture name is
			// compared.
			Assert.EndsWith("shoes_02_d", RoleChild("princess_01").GetComponent<Renderer>().materials[7].mainTexture.name);
		}

		[Fact]
		public void ShoesAndCrownTabsMoveTheCameraToTheirFraming()
		{
			var game = ToP002();
			Transform camera = GameObject.Find("Art/Camera").transform;
			game.Run("tap Shoes", "wait 1.2");
			// After 1.2 s the main camera must sit exactly at Camera_02 for Shoes and at Camera_01
			// for Crown.
			Assert.Equal(GameObject.Find("Art/Camera_02").transform.position, camera.position);
			game.Run("tap Crown", "wait 1.2");
			Assert.Equal(GameObject.Find("Art/Camera_01").transform.position, camera.position);
		}

		[Fact]
		public void MagicCameraSwapsToPosesAndTheActionCameraSnapsAtThePoseEnding()
		{
			var game = ToP002();
			Transform dresses = GameObject.Find("DressUpScrollContainer").transform;
			Transform poses = GameObject.Find("EffectScrollLayer").transform;
			Vector3 shown = dresses.localPosition;
			game.Run("tap MagicCameraBtn", "wait 2");
			// The magic camera moves the pose layer to where the dress list stood and moves the
			// dress list away; the return button swaps them back.
			Assert.Equal(shown, poses.localPosition);
			Assert.NotEqual(shown, dresses.localPosition);

			// A previewed pose that has run its length is still caught by the action camera.
			game.Run("tap ItemPage/ScrollItem#2/Icon", "wait 4");
			Assert.True(Role().GetComponent<P002Role>().IsPlaying("aniShow02"));
			Assert.False(game.Printed("LBSnapshot.ShowSnapshot"));
			game.Run("tap ActionCameraBtn", "wait 3");
			int shot = game.IndexOf("LBSnapshot.ShowSnapshot");
			// Searching backwards from the snapshot line, the nearest CaptureScreen line must come
			// after the tap on ActionCameraBtn, so that capture belongs to this tap.
			Assert.True(game.Lines.FindLastIndex(shot, l => l.Contains("WJUtils.CaptureScreen")) > game.IndexOf("> tap ActionCameraBtn"));
			Assert.True(LBSnapshot.Current.IsShowing);

			game.Run("tap ButtonClose", "tap ReturnNormalCameraBtn", "wait 2");
			Assert.Equal(shown, dresses.localPosition);
			Assert.NotEqual(shown, poses.localPosition);
		}

		[Fact]
		public void NextAfterAnItemGoesToP003()
		{
			var game = ToP002();
			game.Run("tap Dress", "wait 1", "tap DressPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 3");
			Assert.Contains("P003", EngineHost.LoadedScenes);
		}
	}
}
