/*
 * Trait that, on load, records its name and sets Character.Food, the food eaten per rest, to 2.
 */
using UnityEngine;

public class Bad2 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 8;
        BehaviorName = "贪吃";
        BehaviorEffect = "休息时消耗食物 2 份";
        BehaviorGetMethod = "抽秘宝获得";
        this.BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "贪吃";
        // This is an assignment, so Food ends at 2 whatever it held before; no CanGoodBe slot is
        // touched.
        Character.Food=2;
    }
}
