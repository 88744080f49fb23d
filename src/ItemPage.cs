/*
 * Lists the current character's bag as a column of item rows and shows the character's money. On
 * open it clears the old rows, resets the scroll position, and places one ItemShow per bag slot.
 * Each row is spaced Distance below the one before it. Each row gets this page so it can call
 * back, for example into UpdateMoney.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemPage : Page
{
    public Text MoneyText;
    public Transform Content;
    public GameObject ItemShow;
    public Characters Character;
    public Vector3 StratPosition;
    public float Distance;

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
        Character = GameSystem.Instance.Character;
        // Calls PlaySystem.BoolCanUseNomal before the item rows are built.
        PlaySystem.Instance.BoolCanUseNomal();
        Vector3 Position = StratPosition;
        CleanContent();
        ItemShow ShowItem;
        for (int i = 0; i < Character.bag.Length; i++)
        {
            // Only the height changes. With Distance 100, the item at index 2 sits 200 below
            // StratPosition.
            Position.y = StratPosition.y - Distance * i;
            // Rows are placed at world coordinates and parented to Content, so StratPosition is in
            // world space.
            ShowItem = Instantiate(ItemShow, Position, Quaternion.identity, Content).GetComponent<ItemShow>();
            ShowItem.SetItem(this, Character.bag[i]);
        }
        UpdateMoney();
    }
    public override void close()
    {

    }
    public void Back_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(7);
    }
    public void CleanContent()
    {
        foreach (Transform child in Content)
        {
            Destroy(child.gameObject);
        }
        // Moves the scroll content back to a fixed start height after the old rows are removed.
        Content.localPosition = new Vector3(0, -150, 0);
    }
    public void UpdateMoney()
    {
        MoneyText.text = "X" + Character.money;
    }
    
}
