/*
 * Checks the boot path using TestGame scripts and EngineHost's clock: the launch timing, the photo
 * slot number carried across runs through a preference and the data folder, and a short stay in
 * the background.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BootTests
	{
		[Fact]
		public void LaunchPlaysTheTitleSoundTweensTheLogosAndLoadsTheTitleAfterThreeSeconds()
		{
			var game = new TestGame();
			EngineHost.Wait(1.5f);
			Assert.True(game.Printed("[sound] Audio/titlesound"));
			Assert.Equal(1f, GameObject.Find("Libiigame").transform.localScale.y, 3);
			Assert.Equal(-1f, GameObject.Find("Libiigame_1").transform.localScale.y, 3);
			// Timing: 1.5 + 1.3 = 2.8 s is too early for the title scene and 2.8 + 0.5 = 3.3 s is
			// late enough, so the load must fall between them.
			EngineHost.Wait(1.3f);
			Assert.DoesNotContain("TitleCg", EngineHost.LoadedScenes);
			EngineHost.Wait(0.5f);
			Assert.Contains("TitleCg", EngineHost.LoadedScenes);
		}

		[Fact]
		public void QuitWritesThePhotoSlotSoTheNextRunSavesTheNextOne()
		{
			string[] snapshot = { "tap but_menu_open", "tap but_take_photo", "wait 1", "tap ButtonSave", "wait 1", "tap Ok", "wait 1" };
			var game = new TestGame().ToSelect();
			game.Run(snapshot);
			Assert.Null(game.Pref("SavedPhoto"));
			game.Run("quit");
			Assert.Equal("1", game.Pref("SavedPhoto"));
			// A second game on the same data folder repeats the snapshot, and the file it writes
			// must carry the slot number kept by the first run's quit.
			new TestGame(game.Data).ToSelect().Run(snapshot);
			Assert.True(File.Exists(Path.Combine(game.Data, "SavedPhoto1.png")));
		}

		[Fact]
		public void AShortTimeInTheBackgroundLogsLeavingAndComingBackWithoutTheRefresh()
		{
			var game = new TestGame().ToSelect();
			float time = Time.realtimeSinceStartup;
			game.Run("background 2");
			int left = game.IndexOf("[log] OnApplicationDidEnterBackground Done!");
			Assert.True(left >= 0);
			Assert.True(game.IndexOf("[log] OnApplicationWillEnterForeground Done!") > left);
			// The search starts at the line where the app left, so any UpdateMoreGameData line
			// after it means the refresh ran.
			Assert.Equal(-1, game.Lines.FindIndex(left, l => l.Contains("UpdateMoreGameData")));
			Assert.Equal(time, Time.realtimeSinceStartup);
		}
	}
}
