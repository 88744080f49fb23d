/*
 * Component that mirrors part of a Characters for display. GetInfo copies the current and maximum
 * hp, mp and sp, the race background index, and the trait name and bag count arrays; every other
 * field is left as it is.
 */
using UnityEngine;

public class ShowCharacters : MonoBehaviour {

    public GameSystem GSInstance;   //GameSystem

    public int RaceIndex;   //角色背景

    public string Name;         //種族名稱
    public Sprite SexImage;      //角色的圖

    public int IdleIndex;       //選擇人物閒置時圖片

    public bool Sex;            //人物的性別

    public string[] BehaviorName;//特質的名稱

    public int Food = 1;        //每次休息吃多少食物

    public int AddRoad = 1;     //移動距離

    public double Buy = 1;        //買的倍率
    public double Sell = 1;       //賣的倍率

    //一些倍率
    public double FindBox = 1;    //找到寶箱的倍率
    public double FindEnemy = 1;  //遇到敵人的倍率
    public double GetMoney = 1;       //打敗敵人後的金錢
    public double Training = 1;       //訓練的倍率
    public double PotionEffect = 1;


    public int hpMax;
    public int hp;

    public int mpMax;
    public int mp;

    public int spMax;
    public int sp;

    public int atk;

    public int Road;            //總行走距離

    public int money;
    public Item[] bag;          //道具
    public int[] BagQuantity;   //道具數量

    //起始一切設定好了
    public bool Initial;
    //今天的商店物品
    public Item[] Shop;

    public void GetInfo(Characters Character)
    {
        BehaviorName = new string[4];
        // This replaces the array made on the line above; BehaviorName and BagQuantity then refer
        // to the Characters' own arrays, so later changes there show up here.
        BehaviorName = Character.BehaviorName;
        hp = Character.hp;
        hpMax = Character.hpMax;
        mp = Character.mp;
        mpMax = Character.mpMax;
        sp = Character.sp;
        spMax = Character.spMax;
        // RaceIndex takes RaceBGIndex, the background index, not a race number.
        RaceIndex = Character.RaceBGIndex;
        BagQuantity = Character.BagQuantity;
    }

}
