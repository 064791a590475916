// The host: what the engine would do for a player, and no more. It builds the scenes and prefabs
// the game loads (example/Scenes), starts the clock at the boot scene, and reads the player's
// input from standard input, one command a line:
//   tap <object> | drag <object> <dx> <dy> | pinch <pixels> | back | wait <seconds>
//   | background <seconds> | quit
// When standard input ends, the game quits as on quit.
// Every scene load, Debug.Log, sound and SDK service call is printed.
// The data folder (persistentDataPath, PlayerPrefs.txt) is $GAME_DATA, by default ./data.
using System;
using System.IO;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string data = Environment.GetEnvironmentVariable("GAME_DATA");
			if (string.IsNullOrEmpty(data))
				data = Path.Combine(Directory.GetCurrentDirectory(), "data");
			EngineHost.Output += Console.WriteLine;
			Host.Start(data);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (!Host.Command(line))
					return;
			}
			Host.Command("quit");
		}
	}
}
