using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ReplayTests
	{
		[Fact]
		public void Scratch()
		{
			var game = new TestGame();
			File.WriteAllText(Path.Combine(game.Data, "SavedVideo0.xml"),
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><SavedType><typeList>" +
				"<innerType><time>1.5</time><location>show003</location></innerType>" +
				"<innerType><time>3.2</time><location>show003</location></innerType>" +
				"</typeList><orderList><order>4</order><order>1</order><order>7</order></orderList></SavedType>");
			Directory.CreateDirectory(Path.Combine(game.Data, "SavedDress0"));
			var dic = new Dictionary<string, object>();
			dic.Add("RoleKey", "1001");
			PlistCS.Plist.writeXml(dic, Path.Combine(game.Data, "SavedDress0", "role.plist"));
			Environment.SetEnvironmentVariable("GAME_REPLAY", "1");
			try
			{
				game.Run("wait 3.5");
				EngineHost.LoadScene("P003");
				game.Run("wait 1");
			}
			finally
			{
				Environment.SetEnvironmentVariable("GAME_REPLAY", null);
			}
			float t0 = Time.time;
			while (!game.Printed("[log] 0 Dance4")) game.Run("wait 0.1");
			Console.WriteLine("dance start at " + (Time.time - t0));
			game.Run("wait 1", "tap Pause");
			var ps = GameObject.Find("princess").GetComponentsInChildren<ParticleSystem>();
			var an = GameObject.Find("princess").GetComponentInChildren<Animator>();
			Console.WriteLine("paused: speed " + an.speed + " state " + an.GetCurrentAnimatorStateInfo(0).normalizedTime);
			game.Run("wait 5");
			Console.WriteLine("after 5: speed " + an.speed + " state " + an.GetCurrentAnimatorStateInfo(0).normalizedTime);
			game.Run("tap Pause");
			for (int i = 0; i < 30; i++)
			{
				game.Run("wait 0.5");
			}
			Console.WriteLine("idx " + GameProgressData.CurrentVideoIndex);
			foreach (string l in game.Lines) Console.WriteLine(l.Length > 300 ? l.Substring(0, 300) : l);
		}
	}
}
