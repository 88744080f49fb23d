/*
 * Shows the four items in the character's current shop with prices scaled by Character.Buy. It
 * sells one unit per click when the character has enough money. A purchase takes the money, adds
 * the item to the bag by its index, refreshes the money label and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPage : Page
{
    public Image[] ItemImage;
    public Text[] ItemName;
    public Text[] ItemInfo;
    public Text[] ItemPrice;
    public Text Money;
    public Characters Character;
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
        LoadShop();
    }
    public override void close()
    {

    }
    public void Back_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(7);
    }
    public void LoadShop()
    {
        // The shop always has four slots, so Shop and each UI array must hold at least four.
        for (int i = 0; i < 4; i++)
        {
            ItemImage[i].sprite = Character.Shop[i].Image;
            ItemName[i].text = Character.Shop[i].Name;
            ItemInfo[i].text = Character.Shop[i].Info;
            // The label shows the scaled price as computed, while Buy_Click charges the price cast
            // to an int.
            ItemPrice[i].text = "买入 $" + Character.Shop[i].Price * Character.Buy;
        }
        updateMoney();
    }
    public void Buy_Click(int Index)
    {        
        Item buyItem = Character.Shop[Index];
        // If the scaled price has a fraction the cast drops it: 62.5 is charged as 62.
        int BuyMoney = (int)(buyItem.Price * Character.Buy);
        if (Character.money >= BuyMoney)
        {
            PlaySystem.Instance.PlaySound(6);
            Character.ChangeMoney(-BuyMoney);
            // Adds to the bag slot named by the item's own Index, not by its shop slot.
            Character.changeBagQuantity(buyItem.Index, 1);
            updateMoney();
            GameSystem.Instance.Save();
        }else
        {
            PlaySystem.Instance.AddMessage("金钱不足", 4, 0.5f);
        }
    }
    public void updateMoney()
    {
        Money.text = "X" + Character.money;
    }
}
