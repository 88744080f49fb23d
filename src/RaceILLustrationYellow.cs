/*
 * Display data for the race RaceYellow loads; its two image indices equal RaceYellow's Sex-true
 * and Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationYellow : RaceILLustration{
    public override void Reset()
    {
        this.Name = "黄沙族";
        ImageIndex = 1;
        ImageIndex2 = 5;
        GetCondition = "进度到达600获得";
        this.Remarks = "体格强健, 居住在沙漠的战斗种族";
    }
}
