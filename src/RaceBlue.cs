/*
 * Race that, on load, sets Name, records itself in slot Count, adds 1 spMax and 5 mpMax, and sets
 * background 5 and the sprites by Sex.
 */
using UnityEngine;

public class RaceBlue : Behavior {

    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 3;
        BehaviorName = "水晶族";
        BehaviorEffect = "起始属性 魔法+5 行动+1";
        BehaviorGetMethod = "进度到达1000获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "水晶族";
        Character.BehaviorName[Count] = "水晶族";
        // From the defaults this gives spMax 11 and mpMax 55.
        Character.spMax++;
        Character.mpMax+= 5;

        // Sex true uses sprite 3 and false uses 7, the same pair RaceILLustrationBlue lists;
        // IdleIndex and ImageIcon get the same value.
        Character.RaceBGIndex = 5;
        //搜尋圖片
        if (Character.Sex)
        {
            Character.IdleIndex = 3;
            Character.ImageIcon = 3;
        }
        else
        {
            Character.IdleIndex = 7;
            Character.ImageIcon = 7;
        }
            
    }
}
