/*
 * Priced trait with no stat effect; loading only writes its name into BehaviorName at index Count,
 * which must be 0 to 3.
 */
using UnityEngine;

public class Bad11 : Behavior
{
    public override void Reset()
    {
        BehaviorPrice = 400;
        BehaviorImageIndex = 6;
        BehaviorName = "平凡";
        BehaviorEffect = "无影响";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "平凡";
    }
}
