/*
 * Trait that, on load, adds 500 to money, turning the default 100 into 600, and clears flag 7.
 */
using UnityEngine;

public class Good8 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "富二代";
        BehaviorEffect = "起始金錢 增加 $500";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "不能与 贫穷 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "富二代";
        // Bad10 assigns money = 0, so if Bad10 loads after this trait, the 500 is gone.
        Character.money+= 500;
        // Bad10 clears slot 7 too, which matches the remark.
        CanGoodBe[7] = false;
    }
}
