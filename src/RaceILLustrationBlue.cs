/*
 * Display data for the race RaceBlue loads; its two image indices equal RaceBlue's Sex-true and
 * Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationBlue : RaceILLustration{
    public override void Reset()
    {
        this.Name = "水晶族";
        ImageIndex = 3;
        ImageIndex2 = 7;
        this.GetCondition = "进度到达1000获得";
        this.Remarks = "崇尚魔法, 知识渊博的种族";
    }
}
