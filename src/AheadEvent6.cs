/*
 * Runs a traveller encounter with a random attribute from 0 to 3, which sets both the image and
 * the victory flag. Being friendly puts 1 to 3 of a random item into the bag and ends the event at
 * once. Attacking starts a fight whose Win pays a large random sum.
 */
using UnityEngine;

public class AheadEvent6 : EnemyEvent
{

    public AheadEvent6()
    {
    }
    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "旅行者";
        // Gives 0 to 3, so the image index is 19 to 22 and the flag index is 18 to 21.
        Attribute = Random.Range(0, 4);
        HP = 300;
        ATK = 3;
        Range = 3;
        Money = 1500 + 1;
        RoadCondition = 0;
        ImageIndex = 19 + Attribute;
        CanUseWater = true;
        isEmeny = true;

    }


    public override int GetATK()
    {
        return Random.Range(3, 11);
    }
    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event 發生中
        PS.PP.ChangeEventImage(ImageIndex);
        // The first button is the friendly choice and the second attacks, which is the reverse of
        // the other fight prompts.
        PS.AddMessage2("你遇到旅行者, 你选择.....", 7,"表示友好","攻击",GetItem,Fight_Click);
    }

    /// <summary>
    /// 友好 按鈕
    /// </summary>
    public void GetItem()
    {

        int index = Random.Range(0, 10);
        // Slot is 0 to 9 and quantity is 1 to 3.
        int quantity = Random.Range(1, 4);

        Character.changeBagQuantity(index, quantity);
        PS.AddMessage1("表示友好成功 获得" + Character.bag[index].Name + quantity + "个", 5, "确认", Confirm_Click);
        PS.AddRoad();//进度加一
        Destroy();
    }

    /// <summary>
    /// 戰鬥 按鈕
    /// </summary>
    public void Fight_Click()
    {
        // Unlike the other fight handlers, this neither clears the prompt nor changes the image.
        PS.PlaySound(8);
        GameSystem.Instance.changeMusic(10);//戰鬥音樂
    }
    public void Confirm_Click()
    {
    }

    public override void Win()
    {
        int index = 18 + Attribute;
        if (!GameSystem.Instance.Player.GetListbool(4, index))
        {
            GameSystem.Instance.ChangeBehaviorList(4, index, true);

            Debug.Log(EnemyName + "BookEnemyList:" + index);
        }
        // Money is 1501, so the base reward is 501 to 1500 before GetMoney scaling.
        int rateMoney = Random.Range(501, this.Money);
        //金錢 受高手能力影響
        rateMoney = (int)(rateMoney * Character.GetMoney);
        Character.ChangeMoney(rateMoney);
        PS.changeMoney(rateMoney);
        PS.AddMessage("胜利! 你获得金钱 $" + rateMoney, 5, 0.5f);
        PS.AddRoad();
        Destroy();
    }
}
