/*
 * Trait that, on load, adds 5 to bag item 3, turning the default 1 into 6, and clears flag 8.
 */
using UnityEngine;

public class Good9 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "圣职者";
        BehaviorEffect = "起始物品 圣水 数量+5";
        BehaviorGetMethod = "抽秘宝获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "圣职者";
        // Good1 adds 1 to the same item, so loading both gives 7.
        Character.bag[3].Quantity += 5;
        CanGoodBe[8] = false;
    }
}
