/*
 * Trait that, on load, sets the Training multiplier to 2, double the default of 1, and clears flag
 * 14.
 */
using UnityEngine;

public class Good15 : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 2000;
        BehaviorImageIndex = 10;
        BehaviorName = "勤奋好学";
        BehaviorEffect = "特训成效增加100%";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        this.BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.BehaviorName[Count] = "勤奋好学";
        Character.Training = 2;
        // No Bad class clears slot 14, and the remark is empty.
        CanGoodBe[14] = false;
    }
}
