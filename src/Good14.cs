/*
 * Trait that, on load, sets the buy multiplier to 0.5 and clears flag 13.
 */
using UnityEngine;

public class Good14 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 4000;
        BehaviorImageIndex = 10;
        BehaviorName = "精明商人";
        BehaviorEffect = "商品价格下降50%";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "不能与 交易苦手 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "精明商人";
        // The value is assigned, not scaled; Bad1 sets this field to 1.1 and clears the same slot
        // 13, which matches the remark.
        Character.Buy = 0.5;
        CanGoodBe[13] = false;
    }
}
