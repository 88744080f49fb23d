/*
 * Race that, on load, sets Name, records itself in slot Count, adds 1 atk and 10 hpMax, and picks
 * background 3 and the sprites by Sex.
 */
using UnityEngine;

public class RaceYellow : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 1;
        BehaviorName = "黄沙族";
        BehaviorEffect = "起始属性 生命+10 武力+1";
        BehaviorGetMethod = "进度到达600获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "黄沙族";
        Character.BehaviorName[Count] = "黄沙族";
        // From the defaults this gives atk 11 and hpMax 110.
        Character.atk += 1;
        Character.hpMax += 10;
        //搜尋圖片
        Character.RaceBGIndex = 3;
        // Sex true uses sprite 1 and false uses 5, matching RaceILLustrationYellow's two indices.
        if (Character.Sex)
        {
            Character.IdleIndex = 1;
            Character.ImageIcon = 1;
        }
        else
        {
            Character.IdleIndex = 5;
            Character.ImageIcon = 5;
        }

    }
}
