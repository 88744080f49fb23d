/*
 * Offers a one-off choice to refill either HP or MP to its maximum, then advances progress and
 * ends the event. There is no fight, and CanClick leaves the action flags as they were passed in.
 */
using UnityEngine;

/// <summary>
/// 提前事件 隨機開啟事件
/// </summary>
public class AheadEvent3 : Event {

    public AheadEvent3()
    {
    }
    public override void CanClick(bool[] CanClick)
    {
    }
    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {
        Range = 3;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event發生中...
        PS.PP.ChangeEventImage(26);
        PS.AddMessage2("你遇到精灵, 她可以帮助你恢复一些能量, 你选择.....", 7,"生命","魔法",HP_Click,MP_Click);
    }

    public void HP_Click()
    {
        PS.CleanMessage(); //清空message
        // Adding the gap to the maximum lands HP exactly on hpMax. For example, max 120 and
        // current 45 gives 75.
        int rate = Character.hpMax - Character.hp;

        Character.changeHP(rate);
        PS.changeHP(rate);
        PS.AddMessage("生命已回满", 2, 0.5f);
        PS.AddRoad(); //進度+1
        Destroy();

    }

    public void MP_Click()
    {
        PS.CleanMessage(); //清空message
        // This is the same top-up for MP. A full bar gives 0, and the event still advances and
        // ends.
        int rate = Character.mpMax - Character.mp;

        Character.changeMP(rate);
        PS.changeMP(rate);
        PS.AddMessage("魔法已回满", 2, 0.5f);
        PS.AddRoad(); //進度+1
        Destroy();
    }

}
