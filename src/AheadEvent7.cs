/*
 * Finds a random pile of money the moment the event runs. The sum is added to both the character
 * and PS, a confirm message is shown, and the event advances progress and ends within Run itself.
 */
using UnityEngine;

/// <summary>
/// 提前事件 隨機開啟事件
/// </summary>
public class AheadEvent7 : Event {

    public AheadEvent7()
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
        Range = 5;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event發生中...
        int rate = Random.Range(100, 501);
        Character.ChangeMoney(rate);
        PS.changeMoney(rate);
        PS.AddMessage1("发现一堆金钱 $"+rate, 5, "确认", Confirm_Click);
        PS.AddRoad(); //進度+1
        Destroy();
    }

    /// <summary>
    /// This only clears the message, since the event already ended in Run.
    /// </summary>
    public void Confirm_Click()
    {
        PS.CleanMessage(); //清空message

    }

}
