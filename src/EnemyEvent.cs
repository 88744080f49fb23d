/*
 * Defines the enemy base class and its nine concrete enemies. The base adds name, stats, reward
 * cap, unlock Road, attribute and image to Event, along with abstract Win and GetATK, and fixes
 * which of eight action flags are on during a fight. Each concrete Reset fills those fields with
 * fixed or random values. In EnemyEvent0 to EnemyEvent8, Run only stores PS and Character and Win
 * only sets a flag once. EnemyEvent9 shows its own prompt and finishes the run on victory. No
 * GetATK here reads the stored ATK; each rolls its own range.
 */
using UnityEngine;

/// <summary>
/// 敵方抽象
/// </summary>
public abstract class EnemyEvent : Event {

	public string EnemyName;
	public int HP; //敵方血量
	public int ATK; //敵方攻擊力

    /// <summary>
    /// This is the exclusive upper bound for the money roll in the Win methods that read it. Values
    /// are written as n + 1 so that n itself can be rolled.
    /// </summary>
    public int Money; //給主角錢
	/// <summary>
	/// This is the minimum Character.Road at which AheadEvent2's weighted draw may choose this
	/// enemy.
	/// </summary>
	public int RoadCondition;
    /// <summary>
    /// Index into AttributeString, from 0 to 6.
    /// </summary>
    public int Attribute; //屬性
    public int ImageIndex;

	public abstract void Win();//獲勝補助

    public abstract int GetATK(); //獲得 ATK

	/// <summary>
	/// 屬性字串
	/// </summary>
	public string[] AttributeString {
		get {
			// A new array is built on every read, and index 6 gives an empty suffix.
			return new string[] {" (火)", " (水)", " (风)", " (土)", " (光)", " (暗)", string.Empty};
		}
		private set {
			AttributeString = new string[] {"火", " 水", " 风", " 土", " 光", " 暗", string.Empty};
		}
	}

    /// <summary>
    /// Writes indices 0 to 7, so the array passed in needs at least eight entries. Slots 1 to 3 are
    /// enabled and the rest are disabled.
    /// </summary>
    public override void CanClick(bool[] CanClick)
    {
        CanClick[0] = false;
        CanClick[1] = true;
        CanClick[2] = true;
        CanClick[3] = true;
        CanClick[4] = false;
        CanClick[5] = false;
        CanClick[6] = false;
        CanClick[7] = false;
    }
}//End EnemyEvent
/// <summary>
/// 敵方事件 史萊姆
/// </summary>
public class EnemyEvent0 : EnemyEvent {

	public EnemyEvent0() {
	}

	/// <summary>
	/// 重置事件資料
	/// </summary>
	public override void Reset() {

		EnemyName = "史莱姆";
		// Gives 0 to 3, so the image is 1 to 4 and the flag index equals the attribute.
		Attribute = Random.Range(0, 4);
		HP = 110;
		ATK = 1;
		// This is the weight in AheadEvent2's draw. With RoadCondition 0, the enemy is eligible
		// from the start.
		Range = 9;
		Money = 20 + 1;
		RoadCondition = 0;
		ImageIndex = Attribute + 1;
        CanUseWater = true;
        isEmeny = true;
	}


	/// <summary>
	/// AheadEvent2 shows the prompt after calling this.
	/// </summary>
	public override void Run(PlaySystem PS,Characters Character) {
		this.PS = PS;
		this.Character = Character;
	}
	/// <summary>
	/// Sets the flag once and does nothing else; money, progress and Destroy are handled by
	/// AheadEvent2's Win.
	/// </summary>
	public override void Win() {

        int index = Attribute;
        if (!GameSystem.Instance.Player.GetListbool(4,index))
        {
            GameSystem.Instance.ChangeBehaviorList(4,index,true);
            
            Debug.Log(EnemyName + "BookEnemyList:" + index);
           

        }

	}

    public override int GetATK()
    {
        // Damage is 1 to 3.
        return Random.Range(1, 4);
    }

}

/// <summary>
/// 敵方事件 小惡魔
/// </summary>
public class EnemyEvent1 : EnemyEvent
{

    public EnemyEvent1()
    {
    }


    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {
        EnemyName = "小恶魔";
        Attribute = 5;
        HP = 150;
        ATK = 2;
        Range = 9;
        Money = 40 + 1;
        RoadCondition = 0;
        ImageIndex = 5;
        CanUseWater = true;
        isEmeny = true;

    }

    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }


    public override void Win()
    {
        // Same pattern, with the fixed flag index 4.
        if (!GameSystem.Instance.Player.GetListbool(4, 4))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 4, true);

            Debug.Log(EnemyName + "BookEnemyList:4");

        }
    }


    public override int GetATK()
    {
        return Random.Range(1, 4);
    }



}
/// <summary>
/// 敵方事件 元素精靈
/// </summary>
public class EnemyEvent2 : EnemyEvent
{
    public EnemyEvent2()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "元素精灵";
        // Gives 0 to 3, so the image is 6 to 9 and the victory flag is 5 to 8.
        Attribute = Random.Range(0, 4);
        HP = 1000;
        ATK = 3;
        Range = 9;
        Money = 40 + 1;
        // Becomes eligible once Road reaches 100.
        RoadCondition = 100;
        ImageIndex = 6 + Attribute;
        CanUseWater = true;
        isEmeny = true;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }

    public override void Win()
    {
        int index = 5 + Attribute;
        if (!GameSystem.Instance.Player.GetListbool(4, index))
        {
            GameSystem.Instance.ChangeBehaviorList(4, index, true);

            Debug.Log(EnemyName + "BookEnemyList:" + index);

        }
    }


    public override int GetATK()
    {
        return Random.Range(3, 7);
    }

}
/// <summary>
/// 敵方事件 魔法石像
/// </summary>
public class EnemyEvent3 : EnemyEvent
{
    public EnemyEvent3()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "魔法石像";
        Attribute = 4;
        HP = 1000;
        ATK = 5;
        Range = 9;
        Money = 60 + 1;
        RoadCondition = 100;
        ImageIndex = 10;
        CanUseWater = true;
        isEmeny = true;

    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }

    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 9))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 9, true);

            Debug.Log(EnemyName + "BookEnemyList:9");


        }
    }


    public override int GetATK()
    {
        return Random.Range(3, 10);
    }
}
/// <summary>
/// 敵方事件 骷髏
/// </summary>
public class EnemyEvent4 : EnemyEvent
{
    public EnemyEvent4()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "骷髅";
        Attribute = 5;
        HP = 1000;
        ATK = 7;
        Range = 11;
        Money = 60 + 1;
        // Eligible from Road 300, with weight 11.
        RoadCondition = 300;
        ImageIndex = 11;
        CanUseWater = true;
        isEmeny = true;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }


    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 10))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 10, true);

            Debug.Log(EnemyName + "BookEnemyList:10");



        }
    }


    public override int GetATK()
    {
        return Random.Range(5, 10);
    }
}

/// <summary>
/// 敵方事件 戰鬥天使
/// </summary>
public class EnemyEvent5 : EnemyEvent
{
    public EnemyEvent5()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "战斗天使";
        Attribute = 4;
        HP = 2000;
        ATK = 10;
        Range = 24;
        Money = 80 + 1;
        // Eligible from Road 600 with weight 24, the same as EnemyEvent6.
        RoadCondition = 600;
        ImageIndex = 12;
        CanUseWater = true;
        isEmeny = true;

    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }

    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 11))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 11, true);

            Debug.Log(EnemyName + "BookEnemyList:11");

        }
    }


    public override int GetATK()
    {
        return Random.Range(7, 14);
    }
}
/// <summary>
/// 敵方事件 黑暗士兵
/// </summary>
public class EnemyEvent6 : EnemyEvent
{
    public EnemyEvent6()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "黑暗士兵";
        Attribute = 5;
        HP = 2000;
        ATK = 20;
        Range = 24;
        Money = 80 + 1;
        RoadCondition = 600;
        ImageIndex = 13;
        CanUseWater = true;
        isEmeny = true;

    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }


    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 12))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 12, true);

            Debug.Log(EnemyName + "BookEnemyList:12");

        }


    }

    public override int GetATK()
    {
        // Damage is 15 to 25.
        return Random.Range(15, 26);
    }

}
/// <summary>
/// 敵方事件 靈鳥
/// </summary>
public class EnemyEvent7 : EnemyEvent
{
    public EnemyEvent7()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "灵鸟";
        Attribute = 4;
        HP = 3000;
        ATK = 30;
        Range = 40;
        Money = 100 + 1;
        // Eligible from Road 1000, with weight 40.
        RoadCondition = 1000;
        ImageIndex = 14;
        CanUseWater = true;
        isEmeny = true;


    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }

    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 13))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 13, true);

            Debug.Log(EnemyName + "BookEnemyList:13");

        }


    }

    public override int GetATK()
    {
        return Random.Range(25, 36);
    }


}
/// <summary>
/// 敵方事件 魔龍
/// </summary>
public class EnemyEvent8 : EnemyEvent
{
    public EnemyEvent8()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "魔龙";
        Attribute = 5;
        HP = 5000;
        ATK = 40;
        Range = 54;
        Money = 100 + 1;
        // Eligible from Road 1500, with weight 54.
        RoadCondition = 1500;
        ImageIndex = 15;
        CanUseWater = true;
        isEmeny = true;


    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
    }

    public override void Win()
    {
        if (!GameSystem.Instance.Player.GetListbool(4, 14))
        {
            GameSystem.Instance.ChangeBehaviorList(4, 14, true);

            Debug.Log(EnemyName + "BookEnemyList:14");

        }


    }

    public override int GetATK()
    {
        // Damage is 30 to 50.
        return Random.Range(30, 51);
    }


}
/// <summary>
/// 敵方事件 魔王
/// </summary>
public class EnemyEvent9 : EnemyEvent
{

    public EnemyEvent9()
    {
    }

    /// <summary>
    /// 重置事件資料
    /// </summary>
    public override void Reset()
    {

        EnemyName = "魔王";
        Attribute = 6;
        HP = 10000;
        ATK = 100;
        // A weight of 0 means AheadEvent2's draw never selects this enemy, since subtracting 0
        // cannot drive the roll negative.
        Range = 0;
        Money = 0;
        RoadCondition = 5000;
        ImageIndex = 25;
        CanUseWater = false;
        isEmeny = true;
    }


    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS = PS;
        this.Character = Character;
        //event 發生中
        PS.PP.ChangeEventImage(ImageIndex);
        // The prompt has a single button, so the fight cannot be refused.
        PS.AddMessage1("你發現了魔王 戰鬥吧", 4,"戰鬥",Fight_Click);
    }


    /// <summary>
    /// 戰鬥 按鈕
    /// </summary>
    public void Fight_Click()
    {

        PS.PlaySound(8); //主角怪物鬥爭聲音
        // Uses a different music index from the other fight handlers.
        GameSystem.Instance.changeMusic(2);//戰鬥音樂-魔王戰

    }

    public override void Win()
    {
        // Road is set and shown as 3000, and Save is called before the flags below are changed.
        Character.Road = 3000;
        GameSystem.Instance.Save();
        PS.Road.text = "进度: 3000/3000";
        // The two flags and the message about them come only on the first win.
        if (!GameSystem.Instance.Player.GetListbool(0,5))
        {
            GameSystem.Instance.ChangeBehaviorList(0, 5, true); //開啟 魔王圖鑑
            GameSystem.Instance.ChangeBehaviorList(4, 23, true);            
            Debug.Log("0:5 , BookEnemyList:23");
            PS.PP.ShowGetMessage("你获得了 魔王 图鉴\n你获得了 暗影族"); 

        }
        // Called on every win, after the flags.
        PS.Complete();
        
    }


    public override int GetATK()
    {
        // Damage is 80 to 120.
        return Random.Range(80, 121);
    }

}
