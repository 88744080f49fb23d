/*
 * Trait that, on load, sets starting money to zero, records its name in slot Count and clears flag
 * 7.
 */
using UnityEngine;

public class Bad10 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "贫穷";
        BehaviorEffect = "起始金钱 变为 $0";
        BehaviorGetMethod = "抽秘宝获得";
        this.BehaviorRemarks = "不能与 富二代 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "贫穷";
        // This is an assignment, not a subtraction, so any money added before this load is lost
        // too.
        Character.money =0;
        // Slot 7 is the one Good8 clears, and Good8 is the trait the remark names.
        CanGoodBe[7] = false;
    }
}
