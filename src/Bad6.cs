/*
 * Trait that, on load, lowers spMax by 1, e.g. the default 10 to 9, and clears flag 10.
 */
using UnityEngine;

public class Bad6 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 6;
        BehaviorName = "懒惰";
        BehaviorEffect = "起始属性 行动-1";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "不能与 圣骑士 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "懒惰";
        Character.spMax--;
        // Slot 10 is the one Good11 clears, and Good11 is the trait the remark names.
        CanGoodBe[10] = false;
    }
}
