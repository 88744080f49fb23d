/*
 * Trait that, on load, lowers mpMax by 5, e.g. the default 50 to 45, and clears flags 9, 10 and
 * 12.
 */
using UnityEngine;

public class Bad4 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 6;
        BehaviorName = "魔法白痴";
        BehaviorEffect = "起始属性 魔法-5";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "不能与 魔剑士 圣骑士 魔法大师 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "魔法白痴";
        Character.mpMax -= 5;
        // These three slots match those cleared by Good10, Good11 and Good13, the three traits in
        // the remark.
        CanGoodBe[9] = false;
        CanGoodBe[10] = false;
        CanGoodBe[12] = false;
    }
}
