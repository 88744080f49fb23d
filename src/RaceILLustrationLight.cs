/*
 * Display data for the race RaceLight loads; its two image indices equal RaceLight's Sex-true and
 * Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationLight : RaceILLustration {
    public override void Reset()
    {
        this.Name = "圣光族";
        ImageIndex = 8;
        ImageIndex2 = 9;
        GetCondition = "荣誉商店购买";
        this.Remarks = "受到神的祝福, 各能力都非常优秀的种族";
    }
}
