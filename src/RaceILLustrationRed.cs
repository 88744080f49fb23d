/*
 * Display data for the race RaceRed loads; its two image indices equal RaceRed's Sex-true and
 * Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationRed : RaceILLustration{
    public override void Reset()
    {
        this.Name = "赤血族";
        ImageIndex = 0;
        ImageIndex2 = 4;
        this.GetCondition = "一开始已经拥有";
        this.Remarks = "精通战斗和魔法, 各能力较平均的种族";
    }
}
