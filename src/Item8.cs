/*
 * Describes one scroll item: Reset fills in its fields, and Use does nothing and returns false.
 */
using UnityEngine;

public class Item8 : Item
{

    // Use this for initialization
    public Item8()
    {

    }

    public override void Reset()
    {
        Index = 7;
        Name = "土魔法卷轴";
        Info = "消耗25点魔法, 直接击退水属性敌人";
        // Index must be set above first, since the image list is looked up by it.
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 50;
        Range = 10;
    }
    public override bool Use(Characters Character)
    {

        return false;
    }
}
