/*
 * Trait that, on load, sets the FindEnemy multiplier to 2, double the default of 1, and clears no
 * CanGoodBe slot.
 */
using UnityEngine;

public class Bad8 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "欠揍";
        BehaviorEffect = "遇到敌人几率增加100%";
        BehaviorGetMethod = "抽秘宝获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "欠揍";
        // This is an assignment, so any earlier FindEnemy value is replaced.
        Character.FindEnemy = 2;
    }
}
