/*
 * Trait that, on load, sets AddRoad, the move distance, to 2 and clears flag 4.
 */
using UnityEngine;

public class Good5 : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 11;
        BehaviorName = "勇往直前";
        BehaviorEffect = "每次成功前进 进度增加 2点";
        BehaviorGetMethod = "抽秘宝获得";
        this.BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "勇往直前";
        // The value is assigned over the 1 that newCharacters sets, so it replaces the default
        // rather than adding to it.
        Character.AddRoad=2;
        CanGoodBe[4] = false;
    }
}
