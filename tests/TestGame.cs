// Starts the host's game in a fresh data folder and keeps what it prints.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class TestGame
	{
		static readonly List<string> sLines = new List<string>();
		static bool sHooked;

		public readonly string Data;
		public List<string> Lines { get { return sLines; } }

		public TestGame() : this(Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")))
		{
		}

		/// <summary>A new run of the game on the data folder that an earlier run left.</summary>
		public TestGame(string data)
		{
			if (!sHooked)
			{
				EngineHost.Output += sLines.Add;
				sHooked = true;
			}
			sLines.Clear();
			// A game static that a test ending mid scene change would leave set (a new run starts it false).
			LoadingScene.IsLoading = false;
			Data = data;
			Example.Host.Start(Data);
		}

		/// <summary>The player's way from the boot to Select: skip the title movie.</summary>
		public TestGame ToSelect()
		{
			Run("wait 4", "tap EventCover", "tap Skip", "wait 4");
			Assert.Equal("Select", Current);
			return this;
		}

		/// <summary>The scene loaded last.</summary>
		public static string Current { get { return EngineHost.LoadedScenes[EngineHost.LoadedScenes.Count - 1]; } }

		/// <summary>The animator's layer is in, or fading into, the state.</summary>
		public static bool Plays(Animator animator, int layer, string state)
		{
			return animator.GetCurrentAnimatorStateInfo(layer).IsName(state) || animator.GetNextAnimatorStateInfo(layer).IsName(state);
		}

		public void Run(params string[] commands)
		{
			foreach (string c in commands)
				Example.Host.Command(c);
		}

		public bool Printed(string text)
		{
			return sLines.Exists(l => l.Contains(text));
		}

		public int IndexOf(string text)
		{
			return sLines.FindIndex(l => l.Contains(text));
		}

		public string Pref(string key)
		{
			string file = Path.Combine(Data, "PlayerPrefs.txt");
			if (!File.Exists(file))
				return null;
			foreach (string l in File.ReadAllLines(file))
			{
				string[] p = l.Split('\t');
				if (p.Length == 3 && p[0] == key)
					return p[2];
			}
			return null;
		}
	}
}
