/*
 * Builds the character book. For each of six races it adds a row holding a male cell and a female
 * cell, each unlocked by the player's flag list 3, then sizes the scroll content to the row count.
 * Clicking a cell hides the list and shows the detail panel, and ItemBackBtn_Click swaps them
 * back.
 */
using UnityEngine;

public class BookCharactesPage : Page
{
    public BookPage BP;
    public GameSystem GSInstance;


    public Sprite RaceUnknowImage;

    public RectTransform Content;
    public GameObject ShowItemList;
    public CharactersILLustrationItem ShowItemInfo;

    /// <summary>
    /// The number of rows made in the current build; it sets the content height.
    /// </summary>
    public int CountLength;

    public RaceILLustration[] RI;

    public GameObject HList;
    public GameObject CharactersItem;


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
        ResetCharactersItemList();

    }

    public override void close()
    {

    }

    

    public void ResetCharactersItemList()
    {
        CountLength = 0;

        // Old rows are destroyed before new ones are added; Unity carries out Destroy at the end
        // of the frame.
        BP.CleanChildItemList(Content.transform);

        CreateItemList();
        // Each row is 100 units tall and the content is moved down by half its height; e.g. 6 rows
        // give height 600 and y -300.
        Content.sizeDelta = new Vector2(320, CountLength * 100);

        Content.localPosition = new Vector3(0, -CountLength * 50, 0);
    }

    public void CreateItemList()
    {
        BookCharactersItem bci;

        // Flag list 3 holds two entries per race: index i*2 is the male cell and i*2+1 the female
        // cell, matching the Boy argument.
        bool[] readRRaceList = GSInstance.BuildNewBoolArray(3);
        for (int i = 0; i < 6; i++)
        {
            Transform tr = CreateHList();//創造Double列 並回傳列位置


            RI[i].Reset();
            bci = Instantiate(CharactersItem, tr).GetComponent<BookCharactersItem>();
            bci.Reset(this, RI[i], readRRaceList[i * 2], true);
            bci = Instantiate(CharactersItem, tr).GetComponent<BookCharactersItem>();
            bci.Reset(this, RI[i], readRRaceList[i * 2 + 1], false);


        }

    }

    /// <summary>
    /// Each call counts one row, so CountLength always equals the number of rows made since the
    /// reset.
    /// </summary>
    public Transform CreateHList()
    {
        CountLength++;
        return Instantiate(HList, Content).transform;
    }

    public void ItemBtn_Click(RaceILLustration RI, bool Boy)
    {
        ShowItemList.SetActive(false);
        ShowItemInfo.gameObject.SetActive(true);
        ShowItemInfo.Reset(RI, Boy);

    }


    public void ItemBackBtn_Click()
    {
        ShowItemList.SetActive(true);
        ShowItemInfo.gameObject.SetActive(false);

    }

    public void BackBtn_Click()
    {
        GSInstance.playSound(0);
        BP.ChangeShowPage(0);
    }



}
