/*
 * Display data for the race RaceGreen loads; its two image indices equal RaceGreen's Sex-true and
 * Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationGreen : RaceILLustration{
    public override void Reset()
    {
        Name = "风林族";
        ImageIndex = 2;
        ImageIndex2 = 6;
        this.GetCondition = "进度到达100获得";
        this.Remarks = "热爱大自然, 行动十分敏捷的种族";
    }
}
