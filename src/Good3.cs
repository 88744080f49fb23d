/*
 * Trait that, on load, adds 1 to each of bag items 4 through 7 and clears flag 2.
 */
using UnityEngine;

public class Good3 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "卷轴师";
        BehaviorEffect = "起始物品 火卷轴 水卷轴 风卷轴 土卷轴 卷轴数量+1";
        BehaviorGetMethod = "";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "卷轴师";
        // Good13 adds 5 to these same items, so loading both gives +6 each; the bag needs at least
        // eight entries here.
        Character.bag[4].Quantity += 1;
        Character.bag[5].Quantity += 1;
        Character.bag[6].Quantity += 1;
        Character.bag[7].Quantity += 1;
        CanGoodBe[2] = false;
    }
}
