/*
 * Runs a treasure-chest encounter that can turn into a fight. Run shows a two-choice prompt:
 * opening flips a coin between putting random items in the bag and revealing a monster, and
 * leaving just advances progress. The item and leave paths end the event with AddRoad and then
 * Destroy. The monster path leaves the event in place, and Win, reached after the fight, sets a
 * flag once, pays out money and ends the event.
 */
using UnityEngine;

/// <summary>
/// 提前事件 随机開啟事件
/// </summary>
public class AheadEvent1 : EnemyEvent {

    public AheadEvent1()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {
        PS = PlaySystem.Instance;
        Character = PS.Character;
        EnemyName = "宝箱怪";
        Attribute = 5;
        HP = 200;
        ATK = 1;
        RoadCondition = 0;
        ImageIndex = 24;
        CanUseWater = true;
        Money = 501;
        isEmeny = true;
        // The encounter weight scales with the character's FindBox. For example, 3.0 × 1.5 = 4.5,
        // which truncates to 4.
        Range = (int)(3.0 * Character.FindBox);
    }


    public override int GetATK()
    {
        // Unity's integer Random.Range excludes the maximum, so damage is 5 to 10. The stored ATK
        // is not read here.
        return Random.Range(5, 11);
    }


    public override void Run(PlaySystem PS,Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event發生中...
        PS.PP.ChangeEventImage(23);
        PS.AddMessage2("你发现宝箱, 你选择.....", 7,"打开","离开",Open_Click,Exit_Click);
    }

    public void Open_Click()
    {
        PS.CleanMessage(); //清空message

        // Yields 0 or 1, so each branch has an even chance.
        int rate = Random.Range(0, 2);
        if (rate == 0)
        { //50% 機率
            GetItem();
        }
        else
        { //50% 機率
            FindEnemy();
        }
    }

    /// <summary>
    /// 获得道具
    /// </summary>
    public void GetItem()
    {
        // Bag slot is 0 to 9 and quantity is 1 to 5, because the upper bounds are excluded.
        int index = Random.Range(0, 10);
        int quantity = Random.Range(1, 6);

        Character.changeBagQuantity(index, quantity);
        PS.AddMessage1("打开宝箱 你获得 " + Character.bag[index].Name + " " + quantity + "个", 5, "确认", Confirm_Click);
        PS.AddRoad(); //進度+1
        Destroy();
    }

    /// <summary>
    /// 找到宝箱怪
    /// </summary>
    public void FindEnemy()
    {
        // Unlike the other branches, this one neither advances progress nor calls Destroy, so the
        // event stays current until the fight ends in Win.
        PS.CleanMessage();
        PS.PP.ChangeEventImage(ImageIndex);
        PS.AddMessage("你发现了宝箱怪 ", 8, 0.5f);
        GameSystem.Instance.changeMusic(10); //戰鬥音樂
    }

    /// <summary>
    /// 离开
    /// </summary>
    public void Exit_Click()
    {
        PS.CleanMessage();
        PS.AddRoad(); //進度+1
        Destroy();
    }
    /// <summary>
    /// 獲得道具確定
    /// </summary>
    public void Confirm_Click()
    {
        PS.CleanMessage();
    }

    /// <summary>
    /// 戰鬥結束 獲勝
    /// </summary>
    public override void Win()
    {
        // Flag (4, 22) is set and logged only the first time this monster is beaten.
        if (!GameSystem.Instance.Player.GetListbool(4,22))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 22, true);            
            Debug.Log(EnemyName+"BookEnemyList:22");
        }

        // Money is 501, so the roll is 1 to 500. It is then scaled by GetMoney and truncated; for
        // example, 200 × 1.25 gives 250.
        int rateMoney = Random.Range(1, this.Money);
        //金錢 受高手能力影響
        rateMoney = (int)(rateMoney * Character.GetMoney);
        Character.ChangeMoney(rateMoney);
        PS.changeMoney(rateMoney);
        PS.AddMessage("胜利! 你获得金钱 $" + rateMoney, 5, 0.5f);
        PS.AddRoad(); //進度+1
        Destroy();
    }



}
