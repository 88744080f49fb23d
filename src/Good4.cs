/*
 * Trait that, on load, adds 1 to bag items 8 and 9 and clears flag 3.
 */
using UnityEngine;

public class Good4 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "混沌";
        BehaviorEffect = "起始物品 光卷轴 暗卷轴 数量+1";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "混沌";
        // Good13 also adds 5 to these two items, and indices 8 and 9 require a bag of at least ten
        // entries.
        Character.bag[8].Quantity += 1;
        Character.bag[9].Quantity += 1;
        CanGoodBe[3] = false;
    }
}
