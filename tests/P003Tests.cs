using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class P003Tests
	{
		const string Move = "scrollLayer/ItemPage/ScrollItem#";

		/// <summary>Boots, skips the title, chooses princess 1002, puts on a brow and a dress and goes Next to the dance page.</summary>
		static TestGame ToP003()
		{
			var game = new TestGame().ToSelect();
			game.Run("tap 1002_Root", "wait 7",
				"tap BrowPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 4",
				"tap Dress", "wait 1", "tap DressPage/ScrollItem#2/Icon", "wait 1", "tap NextSceneBtn", "wait 2.5");
			Assert.Equal("P003", TestGame.Current);
			Assert.Equal(-1, GameProgressData.CurrentVideoIndex);
			return game;
		}

		/// <summary>Arranges moves 1, 3, 2, 4 once the list is in, starts the dance and waits for the save popup.</summary>
		static TestGame DanceToTheSavePop()
		{
			var game = ToP003();
			game.Run("wait 4.5", "tap " + Move + "1/Icon", "tap " + Move + "3/Icon", "tap " + Move + "2/Icon", "tap " + Move + "4/Icon", "wait 1", "tap Next", "wait 30");
			Assert.NotNull(GameObject.Find("SavePop"));
			return game;
		}

		static BarItem Slot(int n)
		{
			return GameObject.Find("UI Root/Screen_Top/bar/Item" + n).GetComponent<BarItem>();
		}

		/// <summary>Next is in view below the top-right corner and can be hit (hidden, it sits above the corner with an empty collider).</summary>
		static bool NextShown()
		{
			GameObject next = GameObject.Find("Next");
			return next.transform.localPosition.y < 0f && next.GetComponent<BoxCollider>().size != Vector3.zero;
		}

		[Fact]
		public void ArrangedMovesDanceInOrderWithTappedEffectsAndEndOnTheSavePop()
		{
			var game = ToP003();
			Vector3 barHidden = GameObject.Find("bar").transform.localPosition;
			Vector3 listHidden = GameObject.Find("scrollLayer").transform.localPosition;
			game.Run("wait 4.5");
			Assert.True(GameObject.Find("bar").transform.localPosition.y < barHidden.y);
			Assert.True(GameObject.Find("scrollLayer").transform.localPosition.x < listHidden.x);

			// Four taps fill the slots in order, each previewed by the dancers; Next shows at four.
			Animator princess = GameObject.Find("princess").GetComponent<UserControlAI>().characterAnimation.animator;
			int[] taps = { 1, 3, 2, 4 };
			for (int i = 0; i < 4; i++)
			{
				game.Run("tap " + Move + taps[i] + "/Icon", "wait 0.5");
				Assert.Equal(taps[i] - 1, Slot(i + 1).type);
				Assert.True(TestGame.Plays(princess, 0, "Dance" + (taps[i] - 1)));
				Assert.Equal(i == 3, NextShown());
			}

			// A fifth raises the bar-full popup; a move dragged off the bar leaves it and hides Next.
			game.Run("tap " + Move + "1/Icon");
			Assert.NotNull(GameObject.Find("NullPop"));
			game.Run("tap Close", "wait 1", "drag bar/Icon#4 0 -300", "wait 1");
			Assert.Null(Slot(4).node);
			Assert.False(NextShown());
			game.Run("tap Next", "wait 1");
			Assert.NotNull(GameObject.Find("bar"));
			game.Run("tap " + Move + "4/Icon", "wait 1");

			// A placed move dragged to another slot and back keeps its one close button.
			game.Run("drag bar/Icon#1 200 0", "wait 1", "drag bar/Icon#1 -200 0", "wait 1");
			foreach (DragObject icon in GameObject.Find("bar").GetComponentsInChildren<DragObject>())
				Assert.Single(icon.GetComponentsInChildren<UIButton>());
			game.Run("tap Next", "wait 15");

			// The order is stored and played move after move; the bar and the list are gone.
			DirectorManual director = GameObject.Find("DirectorManual").GetComponent<DirectorManual>();
			Assert.Equal(new int[] { 0, 2, 1, 3 }, director.roleXML.savedType.orderList.ToArray());
			Assert.Null(GameObject.Find("bar"));
			Assert.Null(GameObject.Find("scrollLayer"));
			Assert.True(game.Printed("[log] 0 Dance0"));

			// An effect tapped during the dance plays and is recorded with its time.
			game.Run("tap container/ItemPage/ScrollItem#1/Icon");
			Assert.True(GameObject.Find("princess/1002/show001").GetComponent<ParticleSystem>().isPlaying);
			Assert.Single(director.roleXML.savedType.typeList);
			Assert.Equal("show001", director.roleXML.savedType.typeList[0].location);
			Assert.True(director.roleXML.savedType.typeList[0].time > 0f);

			game.Run("wait 15");
			Assert.True(game.IndexOf("[log] 1 Dance2") < game.IndexOf("[log] 2 Dance1"));
			Assert.True(game.IndexOf("[log] 2 Dance1") < game.IndexOf("[log] 3 Dance3"));
			Assert.True(File.Exists(Path.Combine(game.Data, "SavedVideo0.png")));
			Assert.NotNull(GameObject.Find("SavePop"));
		}

		[Fact]
		public void OneFingerOnTheStageTurnsTheCameraRoundThePrincessTwoFingersPinchItCloserAndATouchOnTheUiDoesNotMoveIt()
		{
			var game = ToP003();
			game.Run("wait 4.5");
			AnimationCamera camera = GameObject.Find("FollowCamera").GetComponent<AnimationCamera>();
			game.Run("drag princess 160 0", "wait 3");
			Assert.True(camera.Angle > 0f);
			Vector3 toHer = (GameObject.Find("princess").transform.position + Vector3.up - camera.transform.position).normalized;
			Assert.True(Vector3.Dot(camera.transform.forward, toHer) > 0.99f);
			float angle = camera.Angle;
			game.Run("drag " + Move + "1/Icon -100 0");
			Assert.Equal(angle, camera.Angle);
			float distance = camera.Distance;
			game.Run("pinch 200");
			Assert.True(camera.Distance < distance);
		}

		[Fact]
		public void SavingWritesTheDanceAndDressThenFireworksAndNextGoesToSelect()
		{
			var game = DanceToTheSavePop();
			// For the fireworks the princess, stopped at her dance place, walks towards the watching place.
			Transform princess = GameObject.Find("princess").transform;
			Vector3 watch = GameObject.Find("PrincessWatch").transform.position;
			float start = Vector3.Distance(princess.position, watch);
			bool partWay = false;
			game.Run("tap Save");
			for (int i = 0; i < 30; i++)
			{
				game.Run("wait 0.1");
				float now = Vector3.Distance(princess.position, watch);
				partWay |= now > 0.5f && now < start - 0.5f;
			}
			Assert.True(partWay);
			string xml = File.ReadAllText(Path.Combine(game.Data, "SavedVideo0.xml"));
			Assert.Contains("<order>2</order>", xml);
			string plist = File.ReadAllText(Path.Combine(game.Data, "SavedDress0", "role.plist"));
			Assert.Contains("<string>1002</string>", plist);
			Assert.Contains("<string>Dress_02</string>", plist);
			Assert.Equal(1, PlayerPrefs.GetInt("Data0"));
			Assert.Equal(1, PlayerPrefs.GetInt("SavedVideo"));

			Assert.True(NextShown());
			game.Run("tap FireWork");
			Assert.NotNull(GameObject.Find("FireworkPool/ParamoveEntity"));
			game.Run("tap Next", "wait 4");
			Assert.Equal("Select", EngineHost.LoadedScenes[EngineHost.LoadedScenes.Count - 1]);
		}

		[Fact]
		public void CancelWritesNothingButStillStartsTheFireworks()
		{
			var game = DanceToTheSavePop();
			game.Run("tap Cancel", "wait 3");
			Assert.False(File.Exists(Path.Combine(game.Data, "SavedVideo0.xml")));
			Assert.False(Directory.Exists(Path.Combine(game.Data, "SavedDress0")));
			Assert.False(PlayerPrefs.HasKey("Data0"));
			Assert.False(PlayerPrefs.HasKey("SavedVideo"));
			Assert.NotNull(GameObject.Find("FireWork"));
			Assert.True(NextShown());
		}
	}
}
