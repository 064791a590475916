// Scene "Photo" (the photo album): the Photo page with its left and right arrows (uGUI Images)
// and the page-curl Book, which turns a spread on a drag across it.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>Pages the host's album holds.</summary>
		public const int PhotoPages = 6;

		static partial void RegisterPhoto()
		{
			EngineHost.Scenes["Photo"] = BuildPhoto;
		}

		static void BuildPhoto()
		{
			GameObject uiRoot = Page();
			GameObject center = uiRoot.transform.Find("Screen_Center").gameObject;

			GameObject bookObj = Build.Obj("Book", center);
			bookObj.AddComponent<BoxCollider>().size = new Vector3(800f, 600f, 1f);
			Book book = bookObj.AddComponent<Book>();
			book.TotalPageCount = PhotoPages;
			GameObject big = Build.Obj("bigImage", bookObj);
			big.transform.localScale = Vector3.zero;
			book.bigImage = big;

			Photo photo = Build.Obj("Photo").AddComponent<Photo>();
			photo.left = Build.Obj("left", center, new Vector3(-450f, 0f, 0f)).AddComponent<Image>();
			photo.right = Build.Obj("right", center, new Vector3(450f, 0f, 0f)).AddComponent<Image>();
			photo.book = book;
		}
	}
}
