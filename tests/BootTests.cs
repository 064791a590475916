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
			EngineHost.Wait(1.3f);
			Assert.DoesNotContain("TitleCg", EngineHost.LoadedScenes);
			EngineHost.Wait(0.5f);
			Assert.Contains("TitleCg", EngineHost.LoadedScenes);
		}
	}
}
