/*
 * Trait that, on load, writes its name into slot Count, sets the buy multiplier to 1.1 and clears
 * flag 13.
 */
using UnityEngine;

public class Bad1 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "交易苦手";
        BehaviorEffect = "商品价格上升10%";
        BehaviorGetMethod = "抽秘宝获得";
        this.BehaviorRemarks = "不能与 精明商人 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "交易苦手";
        Character.Buy = 1.1;
        // Good14 clears this same slot 13 for itself, which matches the remark.
        CanGoodBe[13] = false;
    }
}
