/*
 * Checks that the album's arrows follow the book: left hides on the first page, right hides at the
 * end, both show in between, and both hide while a tapped page shows its big image.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class PhotoTests
	{
		[Fact]
		public void TheArrowsFollowTheBooksPageAndHideWhileTheBigImageShowsAndGobackGoesToSelect()
		{
			var game = new TestGame().ToSelect();
			game.Run("tap PhotoAlbum", "wait 3");
			Photo photo = Object.FindObjectOfType<Photo>();
			Assert.NotNull(photo);
			Assert.False(photo.left.gameObject.activeSelf);
			Assert.True(photo.right.gameObject.activeSelf);

			// A 100-unit drag to the left turns forward by one page, and a 300-unit drag to the
			// right turns back by one.
			game.Run("drag Book -100 0");
			Assert.Equal(2, photo.book.currentPage);
			Assert.True(photo.left.gameObject.activeSelf && photo.right.gameObject.activeSelf);
			game.Run("drag Book -100 0", "drag Book -100 0");
			Assert.True(photo.left.gameObject.activeSelf);
			Assert.False(photo.right.gameObject.activeSelf);

			game.Run("tap Book");
			Assert.False(photo.left.gameObject.activeSelf);
			Assert.False(photo.right.gameObject.activeSelf);
			game.Run("tap Book");
			Assert.True(photo.left.gameObject.activeSelf);

			game.Run("drag Book 300 0");
			Assert.True(photo.left.gameObject.activeSelf && photo.right.gameObject.activeSelf);
			game.Run("drag Book 300 0", "drag Book 300 0");
			Assert.False(photo.left.gameObject.activeSelf);
			Assert.True(photo.right.gameObject.activeSelf);

			game.Run("tap Goback", "wait 3");
			Assert.Equal("Select", EngineHost.LoadedScenes[EngineHost.LoadedScenes.Count - 1]);
		}
	}
}
