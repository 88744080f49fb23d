/*
 * Race that, on load, sets Character.Name, writes its name into slot Count, changes all four base
 * stats and picks the background and sprite indices by Sex.
 */
using UnityEngine;

public class RaceBlack : Behavior{
    public override void Reset()
    {
        BehaviorPrice = 0;
        BehaviorImageIndex = 5;
        BehaviorName = "暗影族";
        BehaviorEffect = "起始属性 生命-50 魔法+50 行动+5 武力+5";
        BehaviorGetMethod = "击倒魔王后获得";
        BehaviorRemarks = "";
    }

    public override void LoadBehavior(Characters Character, bool[] CanGoodBe, int Count)
    {
        Character.Name = "暗影族";
        Character.BehaviorName[Count] = "暗影族";
        // From the defaults this gives hpMax 50, mpMax 100, spMax 15 and atk 15.
        Character.hpMax -= 50;
        Character.mpMax += 50;
        Character.spMax += 5;
        Character.atk += 5;

        // RaceBGIndex 11 differs from BehaviorImageIndex 5; Sex true uses sprite 10 and false uses
        // 11, the same pair RaceILLustrationBlack lists.
        Character.RaceBGIndex = 11;
        //搜尋圖片
        if (Character.Sex)
        {
            Character.IdleIndex = 10;
            Character.ImageIcon = 10;
        }
        else
        {
            Character.IdleIndex = 11;
            Character.ImageIcon = 11;
        }
    }
}
