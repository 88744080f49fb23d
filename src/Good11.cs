/*
 * Trait that, on load, raises hpMax by 100, mpMax by 10, spMax by 1 and atk by 3; from the
 * defaults that gives 200, 60, 11 and 13.
 */
using UnityEngine;

public class Good11 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 4000;
        BehaviorImageIndex = 11;
        BehaviorName = "圣骑士";
        BehaviorEffect = "起始属性 生命+100 魔法+10 行动+1 武力+3";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "不能与 体质虚弱 魔法白痴 软弱无力 懒惰 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "圣骑士";
        Character.hpMax += 100;
        Character.mpMax += 10;
        Character.spMax += 1;
        Character.atk += 3;
        // Slot 10 is also cleared by Bad3, Bad4, Bad5 and Bad6, the four traits in the remark.
        CanGoodBe[10] = false;
    }
}
