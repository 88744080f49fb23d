/*
 * Display data for the race RaceBlack loads; its two image indices equal RaceBlack's Sex-true and
 * Sex-false sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceILLustrationBlack : RaceILLustration{
    public override void Reset()
    {
        this.Name = "暗影族";
        this.ImageIndex = 10;
        this.ImageIndex2 = 11;
        GetCondition = "击倒魔王后获得";
        this.Remarks = "拥有强大的力量, 但受到黑暗的诅咒, 寿命较短的种族";
    }
}
