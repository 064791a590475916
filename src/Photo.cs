using UnityEngine;
using Holoville.HOTween;
using UnityEngine.UI;

public class Photo : PMiniGame
{
	public Image left;
	public Image right;
	public Book book;

    protected override void SuperStart ()
    {
	    base.SuperStart ();
		GameUtils.ASSERT( right != null , "right null" , false);
		GameUtils.ASSERT( left != null , "left null" , false);
		GameUtils.ASSERT( book != null , "book null" , false);
    }

    protected override PageNumber GetPageNum()
    {
	    return PageNumber.Photo;
	}

    protected override void CreateGameMenu(string prefabName)
    {
        base.CreateGameMenu(prefabName);

		WJUtils.FindGameObjectByName(mGameMenu,"Photo").SetActive(false);
    }

	void Update(){
		AutoAdjust ();
	}

	/// <summary>
	/// Runs every frame: hides the left arrow on the first page and the right arrow at or past the
	/// last page, shows both on the pages between, and hides both while the big image is shown.
	/// </summary>
	public void AutoAdjust(){
		if(book){
			if(book.currentPage>=book.TotalPageCount){
				left.gameObject.SetActive(true);
				right.gameObject.SetActive(false);
			}
			if(book.currentPage<=0){
				left.gameObject.SetActive(false);
				right.gameObject.SetActive(true);
			}
			if(book.currentPage>0 && book.currentPage<book.TotalPageCount){
				left.gameObject.SetActive(true);
				right.gameObject.SetActive(true);
			}
		}
	

		// This check runs even when book is null, so a missing book throws here; any nonzero scale
		// of the big image counts as open.
		if(book.bigImage.GetComponent<Transform>().localScale!=Vector3.zero){
			left.gameObject.SetActive(false);
			right.gameObject.SetActive(false);
		}

	}
}
