/*
 * Describes another scroll item the same way: Reset fills in its fields, and Use returns false.
 */
using UnityEngine;

public class Item9 : Item
{



    // Use this for initialization
    public Item9()
    {

    }
    public override void Reset()
    {
        Index = 8;
        Name = "光魔法卷轴";
        Info = "消耗50点魔法, 直接击退暗属性敌人";
        // Reads slot 8 of the image list, so that list needs at least nine entries.
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 100;
        Range = 4;
    }
    public override bool Use(Characters Character)
    {

        return false;
    }
}
