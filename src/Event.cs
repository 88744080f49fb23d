/*
 * Defines the event base shared by encounters and training, plus four training events that each
 * raise a character cap. Each event receives PS and Character in Run and ends itself through
 * Destroy, which hands off to PS.CleanEvent. Training events offer two paths. Run applies the
 * gain, shows a message and ends the event. CountRun applies the same gain and returns a line of
 * text without ending anything, so a caller can apply several and collect the lines.
 */
using UnityEngine;

/// <summary>
///事件抽象
/// </summary>
public abstract class Event : MonoBehaviour
{
	public int Range; //Enemy -遇到數值 AheadEvent -開啟數值 TrainingEvent -特訓數值
	public PlaySystem PS;
	public Characters Character;

    public bool CanUseWater; //敵方使用 可不可以直接用聖水攻擊 

    public bool isEmeny; //是否為敵方

    /// <summary>
    /// 事件開始
    /// </summary>
    /// <param name="PS">P.s.</param>
    /// <param name="Character">Character.</param>
    public abstract void Run(PlaySystem PS,Characters Character);


    /// <summary>
    /// 重置事件資料
    /// </summary>
	public abstract void Reset();

    /// <summary>
    /// Subclasses write into the shared array to enable or disable actions. An empty override
    /// leaves the array unchanged.
    /// </summary>
    public abstract void CanClick(bool[] CanClick);

    /// <summary>
    /// Uses PS, so it must not be called before Run or Reset has set PS.
    /// </summary>
    public void Destroy()
    {
        PS.CleanEvent();
    }



}//end Event
/// <summary>
/// 特訓事件
/// </summary>
public abstract class TrainingEvent : Event
{
    /// <summary>
    /// 計算功能
    /// </summary>
    public abstract string CountRun(PlaySystem PS, Characters Character);
}

/// <summary>
/// 特訓事件 生命上限
/// </summary>
public class TrainingEvent0 : TrainingEvent
{

    public TrainingEvent0()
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
        Range = 30;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        // The gain is 10 × Training, truncated. For example, Training 1.25 gives 12.
        int rate = (int)(Character.Training * 10.0);
        Character.hpMax += rate;
        PS.changeHP(rate);
        PS.AddMessage("特训成功 生命上限增加" + rate + "点", 5, 0.5f);
        Destroy();
    }

    public override string CountRun(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        // This is the same gain as Run, so calling both applies it twice.
        int rate = (int)(Character.Training * 10.0);
        Character.hpMax += rate;
        PS.changeHP(rate);
        return "\n生命上限增加" + rate + "点";
    }
}
/// <summary>
/// 特訓事件 魔力上限
/// </summary>
public class TrainingEvent1 : TrainingEvent
{
    public TrainingEvent1()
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
        Range = 35;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        // The gain is 5 × Training, truncated. For example, Training 1.5 gives 7.
        int rate = (int)(Character.Training * 5.0);
        Character.mpMax += rate;
        PS.changeMP(rate);
        PS.AddMessage("特训成功 魔法上限增加" + rate + "点", 5, 0.5f);
        Destroy();
    }

    public override string CountRun(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        int rate = (int)(Character.Training * 5.0);
        Character.mpMax += rate;
        PS.changeMP(rate);
        return "\n魔法上限增加" + rate + "点";
    }
}
/// <summary>
/// 特訓事件 行動力上限
/// </summary>
public class TrainingEvent2 : TrainingEvent
{
    public TrainingEvent2()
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
        // The cast truncates, so Training 1.9 gives 1 and anything below 1 gives 0.
        int rate = (int)(Character.Training * 1.0);
        Character.spMax += rate;
        PS.changeSP(rate);
        PS.AddMessage("特训成功 行动力上限增加" + rate + "点", 5, 0.5f);
        Destroy();
    }

    public override string CountRun(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        int rate = (int)(Character.Training * 1.0);
        Character.spMax += rate;
        PS.changeSP(rate);
        return "\n行动力上限增加" + rate + "点";
    }
}
/// <summary>
/// 特訓事件 攻擊力上限
/// </summary>
public class TrainingEvent3 : TrainingEvent
{
    public TrainingEvent3()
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
        Range = 30;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        // The same truncation applies to attack, so Training 2.7 adds 2.
        int rate = (int)(Character.Training * 1.0);
        Character.atk += rate;
        PS.changeAtk(rate);
        PS.AddMessage("特训成功 武力增加" + rate + "点", 5, 0.5f);
        Destroy();
    }

    public override string CountRun(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        int rate = (int)(Character.Training * 1.0);
        Character.atk += rate;
        PS.changeAtk(rate);
        return "\n武力增加" + rate + "点";
    }
}
