/*
 * A shop row for one behaviour bought with honor points. Reset fills the icon and name and sets
 * the price button to owned, not for sale (price 0), or buyable. Buying deducts honor and marks
 * the behaviour as owned through GameSystem, and both steps save the profile. It then refreshes
 * the page's honor text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HonorItem : MonoBehaviour
{
    public Behavior thisBehavior;
    public int ListIndex, BehaviorIndex;
    public HonorShopPage HSP;

    public Image BehaviorIcon;
    public Text BehaviorName;
    public Button BehaviorPriceBtn;
    public Text BehaviorPriceText;


    public void Reset(HonorShopPage honorShopPage, Behavior behavior, int ListIndex, int BehaviorIndex)
    {
        HSP = honorShopPage;
        thisBehavior = behavior;
        thisBehavior.Reset();

        this.ListIndex = ListIndex;
        this.BehaviorIndex = BehaviorIndex;

        BehaviorName.text = thisBehavior.BehaviorName;
        BehaviorIcon.sprite = honorShopPage.BehaviorIconList[thisBehavior.BehaviorImageIndex];

        int price = thisBehavior.BehaviorPrice;

        // Ownership is read from the page's HasList by list and behaviour index and is checked
        // before price; an unowned item with price 0 can't be bought here.
        if (HSP.HasList[ListIndex][BehaviorIndex])
        {
            BehaviorPriceBtn.interactable = false;
            BehaviorPriceText.text = "已拥有";
        }
        else if (price == 0)
        {
            BehaviorPriceBtn.interactable = false;
            BehaviorPriceText.text = "未拥有";
        }
        else
        {
            BehaviorPriceBtn.interactable = true;
            BehaviorPriceText.text = thisBehavior.BehaviorPrice + "点";
        }
        
    }

    public void BehaviorBuy_Click()
    {
        int honor = HSP.GSInstance.GetHonor();
        int price = thisBehavior.BehaviorPrice;

        // Equal honor is enough; e.g. 300 honor buys a 300-point item and leaves 0.
        if(honor >= price)
        {
            HSP.GSInstance.ChangeHonor(-price);
            // This call and ChangeHonor each save the profile.
            HSP.GSInstance.ChangeBehaviorList(ListIndex, BehaviorIndex, true);

            BehaviorPriceBtn.interactable = false;
            BehaviorPriceText.text = "已拥有";

            HSP.UpdateHonorText();

            PlaySystem.Instance.AddMessage("成功购买" + thisBehavior.BehaviorName, 6, 0.5f);
        }
        else
        {
            PlaySystem.Instance.AddMessage("荣誉点不足 无法购买", 4, 0.5f);
        }

    }


    /// <summary>
    /// Opens the page's info view for this row's behaviour.
    /// </summary>
    public void BehaviorIconBtn_Click()
    {
        HSP.ShowBehaviorInfo(thisBehavior);
    }
}
