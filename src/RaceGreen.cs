/*
 * Race that, on load, sets Name, records itself in slot Count, adds 10 hpMax and 1 spMax, and
 * picks background 4 and the sprites by Sex.
 */
using UnityEngine;

public class RaceGreen : Behavior {
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 2;
        BehaviorName = "风林族";
        BehaviorEffect = "起始属性 生命+10 行动+1";
        BehaviorGetMethod = "进度到达100获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "风林族";
        Character.BehaviorName[Count] = "风林族";
        // From the defaults this gives hpMax 110 and spMax 11.
        Character.hpMax += 10;
        Character.spMax++;
        //搜尋圖片
        Character.RaceBGIndex = 4;
        // Sex true gives sprite 2 and false gives 6, matching RaceILLustrationGreen's ImageIndex
        // and ImageIndex2.
        if (Character.Sex)
        {
            Character.IdleIndex = 2;
            Character.ImageIcon = 2;
        }
        else
        {
            Character.IdleIndex = 6;
            Character.ImageIcon = 6;
        }
    }
}
