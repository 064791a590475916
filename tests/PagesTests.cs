/*
 * Checks features that several pages share: photo snapshots and their save slots, the mini store
 * and the full store, the back key, and the Goback buttons. PlayTo boots a fresh TestGame to
 * Select, then replays the Way table one step at a time, asserting after each step that the
 * expected page is current, so every test starts from a known page. Saved looks only in the run's
 * own data folder, which each TestGame makes new.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The jobs every page offers: snapshot, store, back key, goback.</summary>
	public class PagesTests
	{
		/// <summary>The way from the boot, page by page: the page, then what the player does to reach it.</summary>
		static readonly string[][] Way =
		{
			new string[] { "P001", "tap 1001_Root", "wait 7" },
			new string[] { "P002", "tap BrowPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 4" },
		};

		/// <summary>Boots and plays the way to the page (skip the title, princess 1001, a brow).</summary>
		static TestGame PlayTo(string page)
		{
			var game = new TestGame().ToSelect();
			if (page == "Select")
				return game;
			// Steps replay in order, so reaching P002 passes through P001. A name not in the table
			// runs every step and returns on the last page.
			foreach (string[] step in Way)
			{
				// step[0] is the page the step should reach. The slice step[1..] copies the
				// remaining commands into a new array for the params call.
				game.Run(step[1..]);
				Assert.Equal(step[0], TestGame.Current);
				if (step[0] == page)
					break;
			}
			return game;
		}

		static bool Saved(TestGame game, string file)
		{
			return File.Exists(Path.Combine(game.Data, file));
		}

		[Fact]
		public void SnapshotSaveWritesTheNextSlotOnceUntilCloseAndSlotsRotateAfterSeven()
		{
			var game = PlayTo("P001");
			game.Run("tap Photo", "wait 0.3");
			Assert.True(game.Printed("[sound] Audio/camera"));
			Assert.True(game.Printed("[sdk] LBSnapshot.ShowSnapshot(Screenshot)"));
			game.Run("tap ButtonSave", "wait 1", "tap Ok", "wait 1");
			Assert.True(Saved(game, "SavedPhoto0.png"));
			// A second save before ButtonClose must write nothing more, so SavedPhoto1 stays
			// absent.
			game.Run("tap ButtonSave", "wait 1", "tap Ok", "wait 1");
			Assert.False(Saved(game, "SavedPhoto1.png"));
			game.Run("tap ButtonClose");
			// Eight more rounds, each closed so that the next save is allowed, bring the total to
			// nine saves.
			for (int n = 1; n <= 8; n++)
				game.Run("tap Photo", "wait 0.3", "tap ButtonSave", "wait 1", "tap Ok", "wait 1", "tap ButtonClose");
			// Lines is cleared by the TestGame constructor, so only this run's saves are counted.
			Assert.Equal(9, game.Lines.FindAll(l => l.StartsWith("[log] Saved Successfully")).Count);
			Assert.True(Saved(game, "SavedPhoto7.png"));
			Assert.False(Saved(game, "SavedPhoto8.png"));
			// Nine saves into slots that stop at 7 put the ninth back at slot 0, which leaves the
			// next index at 1.
			Assert.Equal(1, GameProgressData.PhotoIndex);
		}

		[Fact]
		public void ALockedItemOpensTheMiniStoreWhoseBuyIsAnsweredUnpaidAndCloseHidesIt()
		{
			var game = PlayTo("P001");
			int hidden = 0;
			Store.EventStore onHide = () => hidden++;
			// OnHide is a static event, so the handler is removed in the finally block; otherwise
			// it would outlive this test.
			Store.OnHide += onHide;
			try
			{
				ScrollItem locked = Example.Host.Find("BrowPage/ScrollItem#3").GetComponent<ScrollItem>();
				// Brow_03 could be unlocked by a reward video, but none is ever ready.
				Assert.True(locked.Template.CanGetFree);
				Assert.Equal(ScrollItem.State.Locked, locked.CurState);
				game.Run("tap BrowPage/ScrollItem#3/Icon", "wait 1");
				Assert.NotNull(GameObject.Find("MiniStore/content/MakeUp"));
				Assert.Null(GameObject.Find("MiniStore/content/Restore"));
				game.Run("tap MakeUp", "wait 1.5");
				// The purchase request is only logged. The price stays, Purchased never appears
				// and the item stays Locked, so the purchase is not treated as paid.
				Assert.True(game.Printed("[sdk] WJUtils.InAppPurchase(9002, IAP_PRODUCT_ID_MAKEUP)"));
				Assert.NotNull(GameObject.Find("MiniStore/content/MakeUp/Price"));
				Assert.Null(GameObject.Find("MiniStore/content/MakeUp/Purchased"));
				Assert.Equal(ScrollItem.State.Locked, locked.CurState);
				game.Run("tap Close", "wait 1");
				// Closing must raise OnHide exactly once and leave no Store object.
				Assert.Equal(1, hidden);
				Assert.Null(Object.FindObjectOfType<Store>());
			}
			finally
			{
				Store.OnHide -= onHide;
			}
		}

		[Fact]
		public void OnlyATestPurchaseShowsTheMakeupPackOwnedInTheStoreAndTheList()
		{
			var game = PlayTo("Select");
			// Marks only the makeup pack's IAP id as owned before the store opens. The Dance pack
			// must still show its price.
			WJUtils.SetPurchasedForTest(StoreTemplate.Tem("MakeUp").IapId, true);
			game.Run("tap but_menu_open", "tap but_store", "wait 1");
			Assert.NotNull(GameObject.Find("Store/content/MakeUp/Purchased"));
			Assert.Null(GameObject.Find("Store/content/MakeUp/Price"));
			Assert.NotNull(GameObject.Find("Store/content/Dance/Price"));
			game.Run("tap Close", "wait 1", "tap 1001_Root", "wait 7");
			Assert.Equal(ScrollItem.State.New, Example.Host.Find("BrowPage/ScrollItem#3").GetComponent<ScrollItem>().CurState);

			// The page opens scrolled to its first New item: Brow_03 comes to where Brow_01 stands.
			game.Run("wait 2");
			Transform page = GameObject.Find("BrowPage").transform;
			// The page's own y offset plus the y of child 2 (Brow_03) must equal the y of child 0,
			// compared to one decimal place.
			Assert.Equal(page.GetChild(0).localPosition.y, page.localPosition.y + page.GetChild(2).localPosition.y, 1);
		}

		[Fact]
		public void BackGoesUpAPageAndSelectCallsPlatformActionSixteenButNotWhileLoading()
		{
			var game = PlayTo("P002");
			game.Run("back", "wait 4");
			Assert.Equal("P001", TestGame.Current);
			game.Run("back", "wait 4");
			Assert.Equal("Select", TestGame.Current);
			// Back is pressed before any wait, while the Photo scene is still loading. It must not
			// fire action 16, and the load still ends on Photo.
			game.Run("tap PhotoAlbum", "back", "wait 4");
			Assert.Equal("Photo", TestGame.Current);
			Assert.False(game.Printed("[sdk] WJUtils.CallAction_Void(16, )"));
			// Back from Photo returns to Select, and a back press on Select itself calls action
			// 16.
			game.Run("back", "wait 4", "back");
			Assert.Equal("Select", TestGame.Current);
			Assert.True(game.Printed("[sdk] WJUtils.CallAction_Void(16, )"));
		}

		[Fact]
		public void GobackLeavesP002ForP001AndP001ForSelectSavingThePaintedMakeup()
		{
			var game = PlayTo("P002");
			game.Run("tap Goback", "wait 4");
			Assert.Equal("P001", TestGame.Current);
			// Goback on P001 must write both eyeline images before the scene changes.
			game.Run("tap Eyeline", "wait 1.5", "drag EyelinePage/ScrollItem#1/Icon -400 0", "wait 1", "tap Goback");
			Assert.True(Saved(game, "eyeline_R.png"));
			Assert.True(Saved(game, "eyeline_L.png"));
			game.Run("wait 4");
			Assert.Equal("Select", TestGame.Current);
		}
	}
}
