/*
 * The hub of the book screens. It sets the book music and background on open and switches between
 * its child pages by index. Index 1 is the character book and index 2 the enemy or scene book;
 * isEnemy tells page 2 which list to build before its open runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookPage : Page
{
    public PlayPage PP;
    public Sprite EnemySceneUnknowImage;

    public Page[] BookPageList;

    public bool isEnemy;

    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public override void open()
    {
        GameSystem.Instance.changeMusic(12);
        GameSystem.Instance.changeBG(6);
    }

    public override void close()
    {

    }

    public void CharactesBtn_Click()
    {
        GameSystem.Instance.playSound(0);
        ChangeShowPage(1);
    }

    public void EnemyBtn_Click()
    {
        isEnemy = true;
        GameSystem.Instance.playSound(0);
        ChangeShowPage(2);
    }

    public void GameSceneBtn_Click()
    {
        isEnemy = false;
        GameSystem.Instance.playSound(0);
        ChangeShowPage(2);
    }

    /// <summary>
    /// Leaves the book for page 1 of the page controller.
    /// </summary>
    public void Back_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }

    /// <summary>
    /// Every child is closed and hidden first, then only the chosen one is activated and opened, in
    /// that order.
    /// </summary>
    public void ChangeShowPage(int Index)
    {
        foreach (Page item in BookPageList)
        {
            item.close();
            item.gameObject.SetActive(false);
        }

        BookPageList[Index].gameObject.SetActive(true);
        BookPageList[Index].open();
    }



    /// <summary>
    /// Destroys every child of the given transform. Unity removes them at the end of the frame, so
    /// they stay in the hierarchy until then.
    /// </summary>
    public void CleanChildItemList(Transform TragetTransform)
    {
        foreach (Transform item in TragetTransform)
        {
            Destroy(item.gameObject);
        }
    }

}
