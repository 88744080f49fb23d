/*
 * Trait that, on load, adds 5 to bag items 1 and 2, turning the default 1 of each into 6, and
 * clears flag 1.
 */
using UnityEngine;

public class Good2 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "药剂师";
        BehaviorEffect = "起始物品 红药水 蓝药水 数量+5";
        BehaviorGetMethod = "";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "药剂师";
        Character.bag[1].Quantity += 5;
        Character.bag[2].Quantity += 5;
        // This follows the GoodN-to-slot-N-1 pattern; no Bad class clears slot 1.
        CanGoodBe[1] = false;
    }
}
