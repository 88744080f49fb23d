/*
 * Trait that, on load, lowers hpMax by 10 and clears flags 10 and 11.
 */
using UnityEngine;

public class Bad3 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 6;
        BehaviorName = "体质虚弱";
        BehaviorEffect = "起始属性 生命-10";
        BehaviorGetMethod = "";
        this.BehaviorRemarks = "不能与 圣骑士 狂战士 同时出现";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "体质虚弱";
        // Only the cap changes here; if Characters.Finish runs afterwards it copies hpMax into hp,
        // so the starting hp drops too, e.g. 100 to 90.
        Character.hpMax -= 10;
        // Slots 10 and 11 are the ones Good11 and Good12 clear, the two traits the remark names.
        CanGoodBe[10] = false;
        CanGoodBe[11] = false;
    }
}
