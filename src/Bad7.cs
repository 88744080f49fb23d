/*
 * Trait that, on load, records its name and sets the FindBox multiplier to 0.5, half the default
 * of 1.
 */
using UnityEngine;

public class Bad7 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "倒楣";
        BehaviorEffect = "发现宝箱几率减少50%";
        BehaviorGetMethod = "抽秘宝获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "倒楣";
        // The value is assigned, not multiplied; this trait touches no CanGoodBe slot.
        Character.FindBox = 0.5;
    }
}
