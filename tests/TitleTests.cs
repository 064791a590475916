/*
 * Checks both ways off the title movie: tapping the cover and then Skip, or letting the movie end.
 * AssertReachedSelect requires LoadingScene, LoadingBlankScene and Select in that order after a
 * given line, the loading flag cleared, and the CG_Showed pref set. A last test taps Skip twice
 * late in the movie and checks that only one load starts.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests
	{
		static void AssertReachedSelect(TestGame game, int from)
		{
			int loading = game.IndexOf("[scene] LoadingScene");
			int blank = game.IndexOf("[scene] LoadingBlankScene");
			int select = game.IndexOf("[scene] Select");
			// IndexOf returns -1 for a missing line, so this chain fails if any of the three
			// scenes is absent.
			Assert.True(from < loading && loading < blank && blank < select);
			Assert.False(LoadingScene.IsLoading);
			Assert.Null(GameObject.Find("LoadingScene"));
			// Select's page saw the load end: its event mask is hidden.
			Assert.Null(GameObject.Find("UI Root/Event Mask"));
			Assert.Equal("1", game.Pref("CG_Showed"));
		}

		[Fact]
		public void TappingTheCoverShowsSkipAndSkipGoesThroughTheLoadingScenesToSelect()
		{
			var game = new TestGame();
			game.Run("wait 5");
			Assert.True(game.Printed("[movie] play"));
			Assert.True(game.Printed("[sound] Audio/CG_01"));
			UISprite skip = GameObject.Find("Skip").GetComponent<UISprite>();
			Assert.Equal(0f, skip.alpha);
			game.Run("tap EventCover", "wait 1");
			Assert.Equal(1f, skip.alpha);
			game.Run("tap Skip");
			Assert.True(game.Printed("[sound] Audio/button"));
			game.Run("wait 3");
			AssertReachedSelect(game, game.IndexOf("[sound] Audio/button"));
		}

		[Fact]
		public void TheMovieEndingGoesToSelectWithoutTheButtonSound()
		{
			var game = new TestGame();
			game.Run("wait 14");
			Assert.False(game.Printed("[sound] Audio/button"));
			AssertReachedSelect(game, game.IndexOf("[movie] finished"));
		}

		[Fact]
		public void ASecondTapOrTheMovieEndingDuringTheLoadStartsNoSecondLoad()
		{
			var game = new TestGame();
			// At 10.5 s the first Skip starts the load. The second Skip, and the movie ending
			// during the load, must not start another.
			game.Run("wait 10.5", "tap Skip", "tap Skip", "wait 3");
			Assert.True(game.IndexOf("[scene] LoadingScene") < game.IndexOf("[movie] finished"));
			Assert.Single(game.Lines.FindAll(l => l == "[scene] LoadingScene"));
			Assert.Single(game.Lines.FindAll(l => l == "[scene] Select"));
			Assert.Single(game.Lines.FindAll(l => l == "[sound] Audio/button"));
		}
	}
}
