/*
 * Trait that, on load, adds 5 to each of bag items 4 through 9 and 100 to mpMax, then clears flag
 * 12.
 */
using UnityEngine;

public class Good13 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 4000;
        BehaviorImageIndex = 11;
        BehaviorName = "魔法大师";
        BehaviorEffect = "起始各种卷轴数量+5 起始属性 魔法+100";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "不能与 魔法白痴 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "魔法大师";
        // These are the same six items that Good3 (4 to 7) and Good4 (8 and 9) raise, so the bag
        // must hold at least ten entries.
        Character.bag[4].Quantity += 5;
        Character.bag[5].Quantity += 5;
        Character.bag[6].Quantity += 5;
        Character.bag[7].Quantity += 5;
        Character.bag[8].Quantity += 5;
        Character.bag[9].Quantity += 5;
        Character.mpMax += 100;
        // Bad4 clears slot 12 too, which matches the remark.
        CanGoodBe[12] = false;
    }
}
