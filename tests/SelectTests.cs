/*
 * Checks the Select page from a fresh run. Choosing a princess saves her key, plays her touch and
 * talk animations and her voice, then loads P001 after a delay; a second choice is ignored. It
 * also covers the photo album, the popup menu and its mask fade, and the more-games and info
 * dialogs.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SelectTests
	{
		static TestGame ToSelect()
		{
			return new TestGame().ToSelect();
		}

		[Fact]
		public void ChoosingAPrincessSavesHerKeyPlaysTouchTalkAndHerVoiceThenLoadsP001()
		{
			var game = ToSelect();
			// The scene count before the tap, used to show that nothing loads during the first 3.3
			// s.
			int loaded = EngineHost.LoadedScenes.Count;
			game.Run("tap 1003_Root");
			// Pref reads the tab-separated prefs file and returns the third field of the row whose
			// first field is the key.
			Assert.Equal("1003", game.Pref("[select_role_key]"));
			Animator animator = GameObject.Find("Art/1003_Root/princess").GetComponent<Animator>();
			Assert.True(TestGame.Plays(animator, 0, "touch"));
			Assert.True(TestGame.Plays(animator, 2, "talk"));
			Assert.True(game.Printed("[sound] Audio/Princess03_005"));
			int touchEnds = 0;
			// Counts only completions named "touch", so other animations ending do not change the
			// count.
			animator.GetComponent<SelectRole>().OnAnimationCompletedWithName += (name, sender) => touchEnds += name == "touch" ? 1 : 0;
			game.Run("wait 3.3");
			// The 2 s touch completes once, though it stays the current state.
			Assert.Equal(1, touchEnds);
			Assert.Equal(loaded, EngineHost.LoadedScenes.Count);
			// By 5.8 s after the tap, P001 has loaded.
			game.Run("wait 2.5");
			Assert.Contains("P001", EngineHost.LoadedScenes);
		}

		[Fact]
		public void ASecondTapOnAnotherPrincessChangesNothing()
		{
			var game = ToSelect();
			game.Run("tap 1003_Root", "wait 0.5", "tap 1001_Root");
			Assert.Equal("1003", game.Pref("[select_role_key]"));
			Assert.False(game.Printed("[sound] Audio/Princess01_005"));
			Animator other = GameObject.Find("Art/1001_Root/princess").GetComponent<Animator>();
			Assert.False(TestGame.Plays(other, 0, "touch"));
		}

		[Fact]
		public void TappingThePhotoAlbumLoadsThePhotoScene()
		{
			var game = ToSelect();
			game.Run("tap PhotoAlbum", "wait 3");
			Assert.Contains("Photo", EngineHost.LoadedScenes);
		}

		[Fact]
		public void ThePopupMenuShowsItsButtonsAndFadesItsMaskInAndOut()
		{
			var game = ToSelect();
			Assert.Null(GameObject.Find("but_info"));
			game.Run("tap but_menu_open");
			Assert.NotNull(GameObject.Find("but_info"));
			UISprite mask = GameObject.Find("UI Root/PopupMenu/Mask").GetComponent<UISprite>();
			// Just after the tap the mask is partway through its fade: above zero but below its
			// 0.3 target.
			Assert.InRange(mask.color.a, 0.01f, 0.29f);
			game.Run("wait 0.5");
			Assert.Equal(0.3f, mask.color.a, 3);
			game.Run("tap but_menu_open");
			Assert.Null(GameObject.Find("but_info"));
			// When the menu closes, the mask stays active until its fade out reaches 0, and only
			// then is it switched off.
			Assert.True(mask.gameObject.activeSelf);
			game.Run("wait 0.5");
			Assert.Equal(0f, mask.color.a, 3);
			Assert.False(mask.gameObject.activeSelf);
		}

		[Fact]
		public void TheMoreGamesButtonShowsTheSdkDialogWithItsPopupAndCloseSounds()
		{
			var game = ToSelect();
			game.Run("tap but_menu_open", "wait 1", "tap but_mgame");
			Assert.True(game.Printed("[sdk] WJUtils.ShowMoreGameDialog("));
			Assert.True(game.Printed("[sound] Audio/popup"));
			Assert.True(game.Printed("[sound] Audio/close"));
		}

		[Fact]
		public void TheInfoDialogShowsFromTheMenuAndCloseHidesAndDestroysIt()
		{
			var game = ToSelect();
			game.Run("tap but_menu_open", "tap but_info", "wait 1");
			GameObject dialog = GameObject.Find("InfoDialog(Clone)");
			Assert.NotNull(dialog);
			Assert.True(game.Printed("[sound] Audio/popup"));
			game.Run("tap ButtonClose", "wait 1");
			Assert.True(game.Printed("[sound] Audio/close"));
			// Unity's overloaded == is true for a destroyed object, so this checks destruction,
			// which a plain null check would miss.
			Assert.True(dialog == null);
		}
	}
}
