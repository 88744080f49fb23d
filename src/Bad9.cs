/*
 * Trait that, on load, sets the GetMoney multiplier to 0.5 and touches no CanGoodBe slot.
 */
using UnityEngine;

public class Bad9 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "漏财";
        BehaviorEffect = "击退敌人后, 金钱获取量减少50%";
        BehaviorGetMethod = "抽秘寶獲得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "漏财";
        // Good6 assigns 2 to this same field, so when both load, the value of whichever loads
        // later stays.
        Character.GetMoney=0.5;
    }
}
