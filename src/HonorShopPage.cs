/*
 * Builds the honour shop's list of behaviours and shows its honour count. On open it reads the
 * owned flags for the three behaviour lists, then rebuilds the scroll content from the character,
 * bad and good lists on SP. Each list is laid out in rows of three item objects, and the content
 * is sized from the row count. Clicking an item can fill the info box through ShowBehaviorInfo,
 * which stays visible until BehaviorBack_click hides it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HonorShopPage : Page
{
    public GameSystem GSInstance;
    public Text HonorText;
    public Sprite[] BehaviorIconList;
    /// <summary>
    /// One flag array per list, in the same 0, 1, 2 order used for ListIndex in ResetHonorItemList.
    /// </summary>
    public bool[][] HasList;
    public SelectPage SP;

    //List
    public RectTransform Content;
    public GameObject HList;
    public GameObject HonorItem;
    /// <summary>
    /// Number of row objects made in the current rebuild. CreateHList counts it up and
    /// ResetHonorItemList uses it to size the scroll content.
    /// </summary>
    public int CountLength;

    //BehaviorInfo
    public GameObject BehaviorInfoBox;
    public Image BehaviorIcon;
    public Text BehaviorName;
    public Text BehaviorEffect;
    public Text BehaviorGetMethod;
    public Text BehaviorRemarks;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void open()
    {
        // The singleton is fetched here rather than in Start, so every later method needs open to
        // have run first.
        GSInstance = GameSystem.Instance;
        GSInstance.changeMusic(1);
        GSInstance.changeBG(7);
        // Flags are read before the list is rebuilt, since UpdateHasList ends by calling
        // ResetHonorItemList.
        UpdateHasList();
        UpdateHonorText();
    }
    public override void close()
    {

    }
    public void Back_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }
    public void UpdateHonorText()
    {
        HonorText.text = "X" + GSInstance.GetHonor();
    }
    /// <summary>
    /// Applies the change to the stored honour first, then redraws the label from the stored value,
    /// so the label always shows what GameSystem holds.
    /// </summary>
    public void changeHonor(int change)
    {
        GSInstance.ChangeHonor(change);
        UpdateHonorText();
    }
    public void UpdateHasList()
    {
        // A fresh jagged array is made on each open, so flags gained since the last visit are
        // picked up.
        HasList = new bool[3][];
        HasList[0] = GSInstance.BuildNewBoolArray(0);
        HasList[1] = GSInstance.BuildNewBoolArray(1);
        HasList[2] = GSInstance.BuildNewBoolArray(2);
        ResetHonorItemList();
    }
    public void ShowBehaviorInfo(Behavior showBehavior)
    {
        // BehaviorImageIndex must be a valid index into BehaviorIconList, or this line throws
        // before the box opens.
        BehaviorIcon.sprite = BehaviorIconList[showBehavior.BehaviorImageIndex];
        BehaviorName.text = showBehavior.BehaviorName;
        BehaviorEffect.text = showBehavior.BehaviorEffect;
        BehaviorGetMethod.text = showBehavior.BehaviorGetMethod;
        BehaviorRemarks.text = showBehavior.BehaviorRemarks;
        BehaviorInfoBox.SetActive(true);
    }
    public void BehaviorBack_click()
    {
        BehaviorInfoBox.SetActive(false);
    }
    public void ResetHonorItemList()
    {
        CleanHonorItemList();
        // The count restarts at zero before the three lists add their rows.
        CountLength = 0;
        // Each call starts a new row, so a list never shares a row with the one before it.
        CreateItemList(SP.CharacterList, 0);
        CreateItemList(SP.BadBehavior, 1);
        CreateItemList(SP.GoodBehavior, 2);
        // Each row is 130 units tall. For example, 7, 2 and 4 behaviours give 3, 1 and 2 rows: 6
        // rows and a height of 780.
        Content.sizeDelta = new Vector2(320, CountLength * 130);
        // Moves the content down by half its height, 390 for the 6-row case.
        Content.localPosition = new Vector3(0, -CountLength * 65, 0);
    }
    public void CreateItemList(Behavior[] nowBehaviorList, int ListIndex)
    {
        // Items placed in the current row. After the third, the next item opens a new row.
        int count = 0;
        // A row is made before the loop, so an empty list still adds one empty row to the count.
        Transform ETF = CreateHList();
        for (int i = 0; i < nowBehaviorList.Length; i++)
        {
            if (count == 3)
            {
                count = 0;
                ETF = CreateHList();
            }
            count++;
            HonorItem Item;
            Item = Instantiate(HonorItem, ETF).GetComponent<HonorItem>();
            // The item gets this page, its behaviour, the list number and its position in that
            // list.
            Item.Reset(this, nowBehaviorList[i], ListIndex, i);
        }
    }
    public Transform CreateHList()
    {
        // Counts the row before it is made, so CountLength always matches the rows created in this
        // rebuild.
        CountLength++;
        return Instantiate(HList, Content).transform;
    }
    public void CleanHonorItemList()
    {
        foreach (Transform child in Content)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old rows are still
            // children of Content while the new ones are added.
            Destroy(child.gameObject);
        }
    }


    public delegate void ButtonClick();
}
