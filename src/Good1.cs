/*
 * Trait that, on load, adds 10 to bag item 0 and 1 to each of items 1 to 3, doubling the counts
 * newCharacters sets, and clears flag 0.
 */
using UnityEngine;

public class Good1 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 9;
        BehaviorName = "物资充足";
        BehaviorEffect = "起始基础物品数量增加一倍 (食物 红药水 蓝药水 圣水)";
        BehaviorGetMethod = "抽秘宝获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "物资充足";
        Character.bag[0].Quantity += 10;
        Character.bag[1].Quantity += 1;
        Character.bag[2].Quantity += 1;
        Character.bag[3].Quantity += 1;
        // Each GoodN class clears slot N-1, and slot 0 is Good1's.
        CanGoodBe[0] = false;
    }
}
