/*
 * Trait that, on load, sets PotionEffect to 2, double the default of 1, and clears flag 6.
 */
using UnityEngine;

public class Good7 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 10;
        BehaviorName = "药理专家";
        BehaviorEffect = "使用 红药水 蓝药水 效果增加100%";
        BehaviorGetMethod = "抽秘宝获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "药理专家";
        // The value is assigned, not multiplied; no Bad class touches PotionEffect or slot 6.
        Character.PotionEffect=2;
        CanGoodBe[6] = false;
    }
}
