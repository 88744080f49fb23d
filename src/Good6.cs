/*
 * Trait that, on load, sets the GetMoney multiplier to 2, double the default of 1, and clears flag
 * 5.
 */
using UnityEngine;

public class Good6 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 11;
        BehaviorName = "赏金猎人";
        BehaviorEffect = "击退敌人后, 获得金钱增加100%";
        BehaviorGetMethod = "抽秘宝获得";
        this.BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "赏金猎人";
        // Bad9 assigns 0.5 to this same field, so when both load, the later assignment wins.
        Character.GetMoney=2;
        CanGoodBe[5] = false;
    }
}
