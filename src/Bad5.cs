/*
 * Trait that, on load, lowers atk by 1, e.g. the default 10 to 9, and clears flags 9, 10 and 11.
 */
using UnityEngine;

public class Bad5 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 6;
        BehaviorName = "软弱无力";
        BehaviorEffect = "起始属性 武力-1";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "不能与 魔剑士 圣骑士 狂战士 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "软弱无力";
        Character.atk -=1;
        // Good10, Good11 and Good12 clear these same three slots, which matches the remark.
        CanGoodBe[9] = false;
        CanGoodBe[10] = false;
        CanGoodBe[11] = false;
    }
}
