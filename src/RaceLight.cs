/*
 * Race priced at 16000 that, on load, sets Name, records itself in slot Count, raises all four
 * base stats and picks background 10 and the sprites by Sex.
 */
using UnityEngine;

public class RaceLight : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 16000;
        BehaviorImageIndex = 4;
        BehaviorName = "圣光族";
        BehaviorEffect = "起始属性 生命+30 魔法+15 行动+3 武力+3";
        BehaviorGetMethod = "荣誉商店购买后才有机会获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "圣光族";
        Character.BehaviorName[Count] = "圣光族";
        // From the defaults this gives hpMax 130, mpMax 65, spMax 13 and atk 13.
        Character.hpMax += 30;
        Character.mpMax += 15;
        Character.spMax += 3;
        Character.atk += 3;

        // Sex true uses sprite 8 and false uses 9, the same pair RaceILLustrationLight lists; both
        // indices are set to the same value.
        Character.RaceBGIndex = 10;
        //搜尋圖片
        if (Character.Sex)
        {
            Character.IdleIndex = 8;
            Character.ImageIcon = 8;
        }
        else
        {
            Character.IdleIndex = 9;
            Character.ImageIcon = 9;
        }
    }
}
