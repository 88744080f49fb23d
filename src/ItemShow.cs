using UnityEngine;
using UnityEngine.UI;


public class ItemShow : MonoBehaviour
{

    public ItemPage itemPage;

    public int Index;
    public Item thisItem;

    public Image ItemImage;
    public Text ItemName;
    public Text ItemQ;
    public Text ItemInfo;

    public Button Use;
    public Button Sell;

    public Text SellText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Must run before UseItem or SellItem, since both read thisItem, Index and itemPage set here.
    /// </summary>
    public void SetItem(ItemPage itemPage, Item i)                          //each time we press one button that send itself item so we can show item from the item we press
    {
        this.itemPage = itemPage;
        thisItem = i;

        Index = thisItem.Index;
        ItemImage.sprite = thisItem.Image;
        ItemName.text = thisItem.Name;
        ItemQ.text = "X" + thisItem.Quantity;
        ItemInfo.text = thisItem.Info;

        if (PlaySystem.Instance.CanUse[Index])    // check whether can use item
        {
            if (thisItem.Quantity > 0)
            {
                Use.interactable = true;
            }
            else
            {
                Use.interactable = false;
            }
        }
        else
        {
            Use.interactable = false;
        }

        CheckQuantity();

        // Integer division drops the remainder before the multiplier: a price of 50 gives 10 per
        // unit of Character.Sell, and any price under 5 shows zero.
        SellText.text = "卖出\n" + ((thisItem.Price/5)*GameSystem.Instance.Character.Sell);
    }

    public void UseItem()
    {
        PlaySystem.Instance.UseItem(Index);                                     //every time you use something you need to save at after

        // The count text is read back after PlaySystem changes the item, so it must stay after the
        // call.
        ItemQ.text = "X" + thisItem.Quantity;
        CheckQuantity();

        GameSystem.Instance.Save();                                             //save with whole system
    }

    public void SellItem()
    {
        PlaySystem.Instance.SellItem(Index);

        // Money text is refreshed before saving so the screen matches the stored amount.
        itemPage.UpdateMoney();                             //this line update rest of money player got

        ItemQ.text = "X" + thisItem.Quantity;
        CheckQuantity();

        GameSystem.Instance.Save();
    }

    public void CheckQuantity()         //this one can also be use to check whether your empty and you need to disable the button that sell the item
    {
        if (thisItem.Quantity > 0)
        {
            Sell.interactable = true;
        }
        else
        {
            Sell.interactable = false;
        }




        // Use needs both permission for this index and a count above zero, so it turns off once
        // the last one is sold or used.
        if (PlaySystem.Instance.CanUse[Index])          //every time you sell you need to check whether use button appeae again, otherwise you will have a item you cannot use
        {
            if (thisItem.Quantity > 0)
            {
                Use.interactable = true;
            }
            else
            {
                Use.interactable = false;
            }
        }
        else
        {
            Use.interactable = false;
        }
    }
}
