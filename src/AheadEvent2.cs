/*
 * Wraps a randomly chosen enemy from PS.EnemyList in an encounter with fight and flee buttons.
 * Reset picks the enemy by a weighted draw among entries that the character's Road has unlocked,
 * resets it and copies its stats here. Run hands PS and Character to that enemy before showing the
 * prompt. The chosen enemy sits in a static field shared by every instance, so a later Reset on
 * any instance replaces it. Win lets the chosen enemy record its own result, then pays money,
 * advances progress and ends the event.
 */
using UnityEngine;
/// <summary>
/// 提前事件 隨機遇到事件
/// </summary>
public class AheadEvent2 : EnemyEvent
{

    public static EnemyEvent nowEnemyEvent;
    public int count;

    public AheadEvent2()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {
        PS = PlaySystem.Instance;
        Character = PS.Character;
        CreateEnemyEvent();
        // The weight for this encounter scales with FindEnemy. For example, 9.0 × 1.2 = 10.8,
        // which truncates to 10.
        Range = (int)(9.0 * Character.FindEnemy);
        isEmeny = true;
    }


    public override int GetATK()
    {
        return nowEnemyEvent.GetATK();
    }

    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        // This has to happen before Win, which calls into the chosen enemy, and that enemy's Win
        // may use the PS and Character stored here.
        nowEnemyEvent.Run(PS,Character);
        //event 發生中
        PS.PP.ChangeEventImage(ImageIndex);
        PS.AddMessage2("你发现"+EnemyName+", 你选择.....", 8,"战斗","逃跑",Fight_Click,Exit_Click);
    }




    /// <summary>
    /// 創造Enemy
    /// </summary>
    public void CreateEnemyEvent()
    {
        // The first pass sums Range over the entries whose RoadCondition is at most the current
        // Road.
        int EnemyRate = 0;
        EnemyEvent[] TempEnemyList = PS.EnemyList;
        int nowRoad = Character.Road;
        for (int i = 0; i < TempEnemyList.Length; i++)
        {
            if (nowRoad >= TempEnemyList[i].RoadCondition)
            {
                EnemyRate += TempEnemyList[i].Range;
            }
        }


        int rate = Random.Range(0, EnemyRate);

        // The second pass subtracts each eligible weight until the roll goes negative. With
        // eligible weights 9, 9, 9 and a roll of 20, the rate goes 11, 2, -7, and the third entry
        // is picked. Ineligible entries and zero weights leave the rate unchanged, so they are
        // never picked. If no entry drives the rate negative, nowEnemyEvent and the copied stats
        // stay as they were.
        for (int i = 0; i < TempEnemyList.Length; i++)
        {
            if (nowRoad >= TempEnemyList[i].RoadCondition)
            {
                rate -= TempEnemyList[i].Range;
            }

            if (rate < 0)
            {
                nowEnemyEvent = TempEnemyList[i];
                nowEnemyEvent.Reset();
                SetAttribute();
                return;
            }
        }
    }




    /// <summary>
    /// 設置屬性
    /// </summary>
    public void SetAttribute()
    {
        HP = nowEnemyEvent.HP;
        ATK = nowEnemyEvent.ATK;
        // The reward cap is half the enemy's HP. For example, HP 1000 gives a roll of 1 to 499.
        Money = nowEnemyEvent.HP /2;
        RoadCondition = nowEnemyEvent.RoadCondition;
        ImageIndex = nowEnemyEvent.ImageIndex;
        CanUseWater = nowEnemyEvent.CanUseWater;
        Attribute = nowEnemyEvent.Attribute;
        // Attribute indexes AttributeString, so values 0 to 5 add a bracketed suffix and 6 adds
        // nothing.
        EnemyName = nowEnemyEvent.EnemyName + AttributeString[Attribute];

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
    /// 可以重复按的 fight
    /// </summary>
    public void Fight2_Click()
    {
        PS.PP.ChangeEventImage(ImageIndex);
        PS.PlaySound(8);
        GameSystem.Instance.changeMusic(10);//戰鬥音樂
    }

    /// <summary>
    /// 逃跑 按鈕
    /// </summary>
    public void Exit_Click()
    {
        PS.CleanMessage();
        int rate = Random.Range(0, 2);
        if (rate == 0)
        {
            PS.AddMessage("逃跑失敗 战斗吧", 4, 0.5f);
            // Unlike Fight_Click, this does not clear messages, so the failed-escape text stays on
            // screen.
            Fight2_Click();
        }
        else
        {
            PS.AddMessage("逃跑成功", 5, 0.5f);
            PS.AddRoad(); //進度+1
            Destroy();
        }
    }
    public void Confirm_Click()
    {
        PS.CleanMessage();
    }


    /// <summary>
    /// 戰鬥結束 獲勝
    /// </summary>
    public override void Win()
    {
        // The money roll happens before the chosen enemy's Win runs.
        int rateMoney = Random.Range(1, this.Money);
        nowEnemyEvent.Win();
        //金錢 受高手能力影響
        rateMoney = (int)(rateMoney * Character.GetMoney);

    
        Character.ChangeMoney(rateMoney);
        PS.changeMoney(rateMoney);
        PS.AddMessage("胜利! 你获得金钱 $" + rateMoney, 5, 0.5f);
        PS.AddRoad();
        Destroy();
    }

}
