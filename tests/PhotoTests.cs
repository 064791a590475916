using UnityEngine;
using Xunit;

namespace Tests
{
	public class PhotoTests
	{
		[Fact]
		public void Scratch()
		{
			var game = new TestGame();
			EngineHost.LoadScene("Photo");
			game.Run("wait 1");
			System.Console.WriteLine("L " + (Example.Host.Find("left") != null) + " R " + (Example.Host.Find("right") != null));
			game.Run("drag Book -100 0", "wait 0.1");
			System.Console.WriteLine("page " + Object.FindObjectOfType<Book>().currentPage);
			game.Run("drag Book -100 0", "drag Book -100 0", "drag Book -100 0", "wait 0.1");
			System.Console.WriteLine("page " + Object.FindObjectOfType<Book>().currentPage + " L " + (Example.Host.Find("left") != null) + " R " + (Example.Host.Find("right") != null));
			game.Run("tap Goback", "wait 3");
			foreach (string l in game.Lines) System.Console.WriteLine(l);
		}
	}
}
