/*
 * Runs a sparring encounter with an opponent whose attribute is 4 or 5 at random. The attribute
 * picks both the image and the flag set on victory. Winning grants no money; instead it triggers
 * one to three rounds of training through PS, then advances progress and ends the event.
 */
using UnityEngine;

public class AheadEvent5 : EnemyEvent
{
    public AheadEvent5()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "高手";
        // Gives 4 or 5, so the image index becomes 17 or 18 and the victory flag index becomes 16
        // or 17.
        Attribute = Random.Range(4, 6);
        HP = 1000;
        ATK = 3;
        RoadCondition = 0;
        ImageIndex = 17 + Attribute - 4;
        // Unlike most enemies, this one has CanUseWater set to false.
        CanUseWater = false;
        Range = 2;
        Money = 0;
        isEmeny = true;
    }


    public override int GetATK()
    {
        // Damage is 7 to 14.
        return Random.Range(7, 15);
    }
    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event 發生中
        PS.PP.ChangeEventImage(ImageIndex);
        PS.AddMessage2("你遇到高手, 你选择.....", 7,"切磋","离开", Fight_Click, Exit_Click);
    }

    /// <summary>
    /// 戰鬥 按鈕
    /// </summary>
    public void Fight_Click()
    {

        PS.CleanMessage();
        PS.PP.ChangeEventImage(ImageIndex);
        PS.PlaySound(8); //主角怪物鬥爭聲音
        GameSystem.Instance.changeMusic(10);//戰鬥音樂
    }

    /// <summary>
    /// 逃跑 按鈕
    /// </summary>
    public void Exit_Click()
    {
        // Leaving advances progress with no reward.
        PS.CleanMessage();
        PS.AddRoad(); //進度+1
        Destroy();
    }


    /// <summary>
    /// 戰鬥結束 獲勝
    /// </summary>
    public override void Win()
    {
        int index = 16 + Attribute - 4;
        if (!GameSystem.Instance.Player.GetListbool(4, index))
        {
            GameSystem.Instance.ChangeBehaviorList(4, index, true);

            Debug.Log(EnemyName + "BookEnemyList:" + index);
        }
        // Passes 1, 2 or 3 to RunCountTrainingEvent.
        int rate = Random.Range(1, 4);
        PS.RunCountTrainingEvent(rate);//特訓結束
        PS.AddRoad(); //進度+1
        Destroy();
    }

}
