/*
 * Trait that, on load, adds 10 atk and 100 hpMax, so the defaults 10 and 100 become 20 and 200,
 * and clears flag 11.
 */
using UnityEngine;

public class Good12 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 1000;
        BehaviorImageIndex = 9;
        BehaviorName = "狂战士";
        BehaviorEffect = "起始属性 生命+100 武力+10";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "不能与 体质虚弱 软弱无力 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "狂战士";
        Character.atk += 10;
        Character.hpMax += 100;
        // Bad3 and Bad5, the traits in the remark, clear slot 11 too.
        CanGoodBe[11] = false;
    }
}
