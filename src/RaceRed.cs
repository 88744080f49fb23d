/*
 * Race that, on load, sets Name, records itself in slot Count, adds 1 atk and 5 mpMax, and picks
 * background 2 and the sprites by Sex.
 */
using UnityEngine;

public class RaceRed : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 0;
        BehaviorName = "赤血族";
        BehaviorEffect = "起始属性 魔法+5 武力+1";
        BehaviorGetMethod = "";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "赤血族";
        Character.BehaviorName[Count] = "赤血族";
        // From the defaults this gives atk 11 and mpMax 55.
        Character.atk += 1;
        Character.mpMax += 5;
        // Sex true uses sprite 0 and false uses 4, matching RaceILLustrationRed's two indices.
        Character.RaceBGIndex = 2;
        //搜尋圖片
        if (Character.Sex)
        {
            Character.IdleIndex = 0;
            Character.ImageIcon = 0;
        }
        else
        {
            Character.IdleIndex = 4;
            Character.ImageIcon = 4;
        }
    }
}
