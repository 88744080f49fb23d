/*
 * Trait that, on load, adds 10 atk and 50 mpMax, so the defaults 10 and 50 become 20 and 100, and
 * clears flag 9.
 */
using UnityEngine;

public class Good10 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 1000;
        BehaviorImageIndex = 10;
        BehaviorName = "魔剑士";
        BehaviorEffect = "起始属性 魔法+50 武力+10";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "不能与 魔法白痴 软弱无力 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "魔剑士";
        Character.atk += 10;
        Character.mpMax += 50;
        // Bad4 and Bad5, the two traits in the remark, clear this slot too.
        CanGoodBe[9] = false;
    }
}
