/*
 * Runs a robber encounter whose prompt offers a fight or handing over 30 money. Paying with enough
 * money deducts it, advances progress and ends the event, while too little money forces the fight.
 * A won fight sets a flag once, pays a small random sum and ends the event.
 */
using UnityEngine;

public class AheadEvent4 : EnemyEvent
{

    public AheadEvent4()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {


        EnemyName = "强盗";
        Attribute = 5;
        HP = 300;
        ATK = 5;
        RoadCondition = 0;
        ImageIndex = 16;
        CanUseWater = true;
        Range = 5;
        Money = 11;
        isEmeny = true;
        Range = 5;
    }


    public override int GetATK()
    {
        // Damage rolls 5 to 10, and the stored ATK is not used here.
        return Random.Range(5, 11);
    }
    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event 發生中
        PS.PP.ChangeEventImage(ImageIndex);
        PS.AddMessage2("你遇到强盗, 他向你索要$30, 你选择......", 7, "战斗", "交钱", Fight_Click, GiveMoney_Click);
    }

    /// <summary>
    /// 交钱 按鈕
    /// </summary>
    public void GiveMoney_Click()
    {
        PS.CleanMessage();
        // Exactly 30 is enough and leaves 0.
        if (Character.money >= 30)
        {
            Character.ChangeMoney(-30);//錢-30
            PS.changeMoney(-30);
            PS.AddMessage1("交出 $30 成功离开", 6, "确认", Confirm_Click);
            PS.AddRoad(); //進度+1
            Destroy();
        }
        else
        {
            // Fight_Click clears messages, so the shortage message is added after it to stay
            // visible.
            Fight_Click();
            PS.AddMessage("金钱不足 战斗吧", 8, 0.5f);
        }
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
    public void Confirm_Click()
    {
    }



    /// <summary>
    /// 戰鬥結束 獲勝
    /// </summary>
    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 15))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 15, true);
            
            Debug.Log(EnemyName + "BookEnemyList:15");
        }

        // Money is 11, so the base reward is 1 to 10 before GetMoney scaling.
        int rateMoney = Random.Range(1, this.Money);
        //金錢 受高手能力影響
        rateMoney = (int)(rateMoney * Character.GetMoney);
        Character.ChangeMoney(rateMoney);
        PS.changeMoney(rateMoney);
        PS.AddMessage("胜利! 你获得金钱 $" + rateMoney, 5, 0.5f);
        PS.AddRoad();
        Destroy();
    }
}
