/*
 * Replays a saved dance in P003, chosen by the GAME_REPLAY environment variable. The variable is
 * set only around the scene load and its first frame. The variable and CurrentVideoIndex are
 * process-wide, so each test resets both in finally, so that later tests start clean.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ReplayTests
	{
		[Fact]
		public void ASavedDanceReplaysInOrderWithItsEffectPausesAndResumesThenGoesToPhoto()
		{
			var game = new TestGame().ToSelect();
			try
			{
				// Dance moves 3, 1, 2, 4 in manual mode, switch on effect 2 while it plays, save.
				const string Move = "scrollLayer/ItemPage/ScrollItem#";
				// Loads P003 straight from Select, with no princess or dress chosen on the earlier
				// pages.
				EngineHost.LoadScene("P003");
				game.Run("wait 4.5", "tap " + Move + "3/Icon", "tap " + Move + "1/Icon", "tap " + Move + "2/Icon", "tap " + Move + "4/Icon",
					"wait 1", "tap Next", "wait 15", "tap container/ItemPage/ScrollItem#2/Icon", "wait 15", "tap Save", "wait 1");
				// The time recorded for the single effect, to be compared with the time the replay
				// logs.
				float recorded = GameObject.Find("roleXML").GetComponent<RoleXML>().savedType.typeList[0].time;

				// The replay setting opens the saved dance.
				Environment.SetEnvironmentVariable("GAME_REPLAY", "1");
				EngineHost.LoadScene("P003");
				EngineHost.Frame();
				Environment.SetEnvironmentVariable("GAME_REPLAY", null);
				int from = game.Lines.Count;
				// Searches only the lines printed since the replay load. It returns -1 when the
				// text is absent, so any missing line fails the ordering checks below.
				Func<string, int> at = text => game.Lines.FindIndex(from, l => l.Contains(text));
				// Polls in 0.1 s steps, at most 300 times, which is about 30 s.
				for (int i = 0; i < 300 && at("[log] auto modeshow002") < 0; i++)
					game.Run("wait 0.1");
				string line = game.Lines[at("[log] auto modeshow002")];
				// The logged time is the last space-separated word. It is parsed with the current
				// culture and must match to two decimals.
				Assert.Equal(recorded, float.Parse(line.Substring(line.LastIndexOf(' ') + 1), CultureInfo.CurrentCulture), 2);
				Assert.True(at("[log] 0 Dance2") >= 0);
				ParticleSystem effect = GameObject.Find("princess/1001/show002").GetComponent<ParticleSystem>();
				Assert.True(effect.isPlaying);

				// Pause freezes the dancers, the effect and the dance clock; a second tap resumes them.
				Animator princess = GameObject.Find("princess").GetComponent<UserControlAI>().characterAnimation.animator;
				game.Run("tap Pause", "wait 5");
				Assert.Equal(0f, princess.speed);
				Assert.True(effect.isPaused);
				// After five paused seconds the second move has not logged, so the dance clock
				// stopped too.
				Assert.True(at("[log] 1 Dance0") < 0);
				game.Run("tap Pause");
				Assert.Equal(1f, princess.speed);
				Assert.True(effect.isPlaying);
				game.Run("wait 15");
				Assert.True(at("[log] 0 Dance2") < at("[log] 1 Dance0") && at("[log] 1 Dance0") < at("[log] 2 Dance1") && at("[log] 2 Dance1") < at("[log] 3 Dance3"));
				Assert.True(at("[log] 3 Dance3") < at("[scene] Photo"));
				Assert.Equal(-1, GameProgressData.CurrentVideoIndex);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_REPLAY", null);
				GameProgressData.CurrentVideoIndex = -1;
			}
		}

		[Fact]
		public void WithNoSavedDanceTheReplayReportsItAndStillEndsOnPhoto()
		{
			var game = new TestGame().ToSelect();
			try
			{
				Environment.SetEnvironmentVariable("GAME_REPLAY", "1");
				EngineHost.LoadScene("P003");
				EngineHost.Frame();
				Environment.SetEnvironmentVariable("GAME_REPLAY", null);
				game.Run("wait 30");
				// With no saved file, the error is logged, no move plays, and the scene still
				// moves on to Photo.
				Assert.True(game.Printed("[error] No XML files"));
				Assert.False(game.Printed("[log] 0 Dance"));
				Assert.Equal("Photo", EngineHost.LoadedScenes[EngineHost.LoadedScenes.Count - 1]);
				Assert.Equal(-1, GameProgressData.CurrentVideoIndex);
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_REPLAY", null);
				GameProgressData.CurrentVideoIndex = -1;
			}
		}
	}
}
