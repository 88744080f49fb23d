/*
 * Fills one scroll list with either enemy entries or scene entries, chosen by the BookPage flag
 * when the page opens. Enemy entries add one cell per image variant and read their unlock flags
 * from player list 4 by running cell count. Scene entries add one cell each, unlocked by list 5.
 * Cell clicks open the shared detail panel, and its back button returns to the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookEnemyGameScenePage : Page
{
    public BookPage BP;
    public PlayPage PP;
    public GameSystem GSInstance;

    /// <summary>
    /// Copied from BP.isEnemy in open, so BookPage must set it before switching to this page.
    /// </summary>
    public bool isEnemy;
    public Text NameText;

    public RectTransform Content;
    public GameObject ShowItemList;

    public GameObject EnemyGameSceneItem;
    public EnemyGameSceneILLustrationItem ShowItemInfo;

    public int CountLength;

    public EnemyILLustration[] EnemyList;
    public ILLustration[] GameSceneList;

    public bool[] nowool;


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
        isEnemy = BP.isEnemy;
        Reset();
    }

    public override void close()
    {

    }

    

    public void Reset()
    {
        // Entries are reset and the counter zeroed before the old cells are cleared and the list
        // is rebuilt.
        ResetList();
        CountLength = 0;
        BP.CleanChildItemList(Content.transform);

        if(isEnemy)
        {
            NameText.text = "敌人图鉴";
            ResetEnemyItemList();
        }
        else
        {
            NameText.text = "埸境图鉴";
            ResetGameSceneItemList();
        }

        // Cells are 160 units tall; e.g. 5 cells give height 800 and y -400.
        Content.sizeDelta = new Vector2(320, CountLength * 160);

        Content.localPosition = new Vector3(0, -CountLength * 80, 0);
        
    }

    public void ResetList()
    {
        foreach (EnemyILLustration item in EnemyList)
            item.Reset();
        foreach (ILLustration item in GameSceneList)
            item.Reset();
    }

    public void ResetEnemyItemList()
    {
        BookEnemyGameSceneItem begs;
        // The flag index is the running cell count, not the entry index, so an enemy with three
        // variants uses three flags in a row; e.g. entries with 2 and 3 variants use flags 0 to 4.
        bool[] readEnemyList = GSInstance.BuildNewBoolArray(4);
        nowool = GSInstance.Player.BookEnemyList;


        for (int i = 0; i < EnemyList.Length; i++)
        {
            for (int j = 0; j < EnemyList[i].ImageCount; j++)
            {
                EnemyList[i].Reset();

                begs = Instantiate(EnemyGameSceneItem, Content).GetComponent<BookEnemyGameSceneItem>();
                begs.Reset(this, EnemyList[i], readEnemyList[CountLength], j);
                CountLength++;
            }
        }
    }

    public void ResetGameSceneItemList()
    {
        BookEnemyGameSceneItem begs;
        bool[] readGameSceneList = GSInstance.BuildNewBoolArray(5);

        for (int i = 0; i < GameSceneList.Length; i++)
        {
            // Scene cells count one each, so the flag index read below equals i.
            CountLength++;
            GameSceneList[i].Reset();

            begs = Instantiate(EnemyGameSceneItem, Content).GetComponent<BookEnemyGameSceneItem>();
            begs.Reset(this, GameSceneList[i], readGameSceneList[i]);
        }
    }


    /// <summary>
    /// Index is the variant number passed up from the cell.
    /// </summary>
    public void EnemyItemBtn_Click(EnemyILLustration EI,int Index)
    {
        ShowItemList.SetActive(false);
        ShowItemInfo.gameObject.SetActive(true);
        ShowItemInfo.Reset(EI, Index);

    }

    public void GameSceneItemBtn_Click(ILLustration illustration)
    {
        ShowItemList.SetActive(false);
        ShowItemInfo.gameObject.SetActive(true);
        ShowItemInfo.Reset(illustration);
    }

    public void ItemBackBtn_Click()
    {
        ShowItemInfo.gameObject.SetActive(false);
        ShowItemList.SetActive(true);
    }

    public void BackBtn_Click()
    {
        GSInstance.playSound(0);
        BP.ChangeShowPage(0);
    }

}
