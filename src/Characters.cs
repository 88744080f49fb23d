/*
 * Holds a run's character state. newCharacters sets the default stats and the bag, trait
 * LoadBehavior calls then adjust them, and Finish fills current hp, mp and sp from the maxima,
 * rolls the shop and marks the setup done. Money and bag changes made through ChangeMoney and
 * changeBagQuantity save the game at once. SaveQuantity and LoadQuantity snapshot and restore bag
 * counts through BagQuantity, and RandomShop fills four shop slots with distinct bag items by a
 * weighted draw.
 */
using UnityEngine;

public class Characters{
    
    public GameSystem GSInstance;   //GameSystem

    public string today;        //開始的天數

    public int RestartCount;    //重來的次數

    public int RaceBGIndex;     //角色背景
    
    public int ImageIcon;       //選擇後角色左上角的
    public string Name;         //種族名稱

    public int IdleIndex;       //選擇人物閒置時圖片

    public bool Sex;            //人物的性別

    public string[] BehaviorName;//特質的名稱

    public bool CanTransure;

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

    //訓練次數
    public int TrainingCount;

    //今天的商店物品
    public Item[] Shop;

    public void newCharacters()
    {
        GSInstance = GameSystem.Instance;

        //角色所擁有的道具
        bag = GSInstance.RSInstance.GetEmptyItemList();
        // BagQuantity mirrors bag one to one, and SaveQuantity and LoadQuantity rely on the two
        // having equal length.
        BagQuantity = new int[bag.Length];
        //特質的名稱
        BehaviorName = new string[4];

        Shop = new Item[4];

        //預設屬性
        hpMax = 100;
        mpMax = 50;
        spMax = 10;
        atk = 10;

        money = 100;

        //訓練次數歸0
        TrainingCount=0;

        Road = 0;
        AddRoad = 1;

        // The bag needs at least four entries; these are the base counts that Good1 later doubles.
        bag[0].Quantity = 10;
        bag[1].Quantity = 1;
        bag[2].Quantity = 1;
        bag[3].Quantity = 1;

        CanTransure = false;
    }

    /// <summary>
    /// Call this after traits are loaded: the maxima that LoadBehavior set are copied into hp, mp
    /// and sp here, so raising a maximum later does not refill its current value.
    /// </summary>
    public void Finish()
    {
        //回復 HP MP SP
        hp = hpMax;
        mp = mpMax;
        sp = spMax;

        //隨機建立商店物品
        ChangeShop();
        CheckDay();

        //以建立好
        Initial = true;
    }

    public void CheckDay()
    {
        // Compares date strings in the current culture's format; the first call on a new day
        // resets RestartCount to 5, and later calls that day leave it alone.
        string t = System.DateTime.Now.ToShortDateString().ToString();
        if (today != t)
        {
            today = t;
            RestartCount = 5;
        }
    }

    public void ChangeMoney(int change)
    {
        //改變金錢並存檔
        money += change;
        // GSInstance is set only in newCharacters, so that must run before any money change; the
        // game is saved after every change.
        GSInstance.Save();
    }

    public void AddItem(string Name)
    {
        // FindItem returns null when no bag item has this Name, so Name must match an item in the
        // bag.
        Item item = FindItem(Name);
        item.Quantity++;
    }

    public void SellItem(string Name)
    {
        Item item = FindItem(Name);
        item.Sell();
    }

    //尋找道具
    public Item FindItem(string Name)
    {
        if (bag.Length > 0)
        {
            // Linear scan by Name that returns the first match, or null when there is none.
            for (int i = 0; i < bag.Length; i++)
            {
                if (bag[i].Name == Name)
                {
                    return bag[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Adds change and caps the result at hpMax, with no lower clamp; changeMP and changeSP work
    /// the same way against their own maxima.
    /// </summary>
    public void changeHP(int change)
    {
        hp += change;
        if (hp > hpMax)
            hp = hpMax;
    }

    public void changeMP(int change)
    {
        mp += change;
        if (mp > mpMax)
            mp = mpMax;
    }

    public void changeSP(int change)
    {
        sp += change;
        if (sp > spMax)
            sp = spMax;
    }

    public void ChangeShop()
    {
        // Max is the sum of every item's Range, which is the total weight for the draw.
        int Max = 0;
        for (int i = 0; i < bag.Length; i++)
            Max += bag[i].Range;

        for (int i = 0; i < 4; i++)
            RandomShop(Max, i);
    }

    public void RandomShop(int max, int index)
    {
        // Weighted draw: with ranges 5, 3 and 2 (max 10), a roll of 6 becomes 6-5=1 and then
        // 1-3=-2, so item 1 is picked.
        int Random = UnityEngine.Random.Range(0, max);
        for (int i = 0; i < bag.Length; i++)
        {
            Random -= bag[i].Range;
            if (Random < 0)
            {
                // An item already in an earlier slot is rejected and redrawn recursively, so the
                // bag needs at least four items with positive Range to fill four distinct slots.
                for (int n = index; n > 0; n--)
                {
                    if (Shop[n - 1].Index == i)
                    {
                        RandomShop(max, index);
                        return;
                    }
                }

                Shop[index] = bag[i];
                return;
            }
        }
    }

    //記錄目前背包裡物品的log (結束一輪的時候呼叫)
    public void SaveQuantity()
    {
        // Copies each bag count into BagQuantity so that LoadQuantity can restore it later.
        for (int i = 0; i < bag.Length; i++)
        {
            BagQuantity[i] = bag[i].Quantity;
        }
    }

    //讀取物品log  (上一輪最後一個選項)
    public void LoadQuantity()
    {
        for (int i = 0; i < bag.Length; i++)
        {
            bag[i].Quantity = BagQuantity[i];
        }
    }

    public void changeBagQuantity(int Index, int change)
    {
        // Index must be a valid bag position; the game is saved after each change through
        // GameSystem.Instance.
        bag[Index].Quantity += change;
        //改變後儲存遊戲
        GameSystem.Instance.Save();
    }
}
