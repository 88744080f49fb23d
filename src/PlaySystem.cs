/*
 * Runs the play screen as a scene singleton. It draws weighted random "ahead" and training events,
 * resolves melee and scroll attacks against the current enemy, and mirrors Character's stats onto
 * UI text and sliders. Game state lives in Character, and the change* methods only redraw, so
 * callers first change the Character value and then call the matching change* with the same delta.
 * nowEvent and nowEnemy hold the running event; they are set when an event is drawn and cleared by
 * CleanEvent, which also saves. Message boxes 0 to 2 are a timed toast, a one-button prompt and a
 * two-button prompt, and their callbacks run through Button1_click and Button2_click.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PlaySystem : MonoBehaviour {
    public bool Initial = false;//初始進場
    //UI
    public PlayPage PP;
    //角色狀況
    public Text Atk;
    public Text AtkChange;
    public Text Money;
    public Text MoneyChange;
    public Text HP;
    public Text HPChange;
    public Image HPSlider;
    public Text MP;
    public Text MPChange;
    public Image MPSlider;
    public Text SP;
    public Text SPChange;
    public Image SPSlider;
    public Text Road;
    public Image RoadSlider;
    public Characters Character;
    //數值顏色
    public Color Increase;
    public Color Decrease;
    //系統緩存
    public ShowCharacters SC;
    //事件緩存
    public Event nowEvent;
    public EnemyEvent nowEnemy;//戰鬥目標
    //判斷 是否可以攻擊、回避等等
    public bool[] CanUse;
    public bool[] CanClick;
    //事件庫
    public Event[] AheadEventList;//前方事件表
    public TrainingEvent[] TrainingEventList;//特訓事件表
    public EnemyEvent[] EnemyList;
    public int[] ItemAttribute;//魔法物品按元素排序
    /// <summary>
    /// Must be ascending, because GetRoadIndex and GetRoadMax take the first entry above
    /// Character.Road.
    /// </summary>
    public int[] RoadCondition;//進度表

    public GameObject[] MessageBox;
    public Text[] MessageText;
    public Text[] MessageButtonText;
    public ButtonClick buttonClick1;
    public ButtonClick buttonClick2;
    /// <summary>
    /// Callback type for prompt buttons. A callback stays in buttonClick1 or buttonClick2 until its
    /// button is pressed.
    /// </summary>
    public delegate void ButtonClick();

    //静态单例实例
    public static PlaySystem Instance { get; private set; }

    /// <summary>
    /// While true, Update closes box 0 once Time.time passes waitTime. AddMessage sets both values
    /// and CleanMessage clears the flag.
    /// </summary>
    public bool ShowBox = false;
    public float waitTime;
    private void Start()
    {

    }
    private void Update()
    {
        if (ShowBox && waitTime < Time.time)
        {
            ShowBox = false;
            print("TimesUp");
            MessageBox[0].SetActive(false);
        }
    }
    private void Awake()
    {
        // 如果静态实例已经创建并且与我们不同，那么销毁这个GO
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        // Only the surviving instance reaches this point and sets Initial.
        Instance = this;
        Initial = true;
    }
    /// <summary>
    /// Resets every enemy, ahead and training event in place; nothing is drawn or run here.
    /// </summary>
    public void ResetEventList()
    {
        foreach(EnemyEvent a in EnemyList)
        {
            a.Reset();
        }
        foreach (Event a in AheadEventList)
        {
            a.Reset();
        }
        foreach (Event a in TrainingEventList)
        {
            a.Reset();
        }
    }
    /// <summary>
    /// Like the other change* methods, this only redraws. Character.atk must already hold the new
    /// value, and change is just the delta shown beside it: -3 shows "-3" in the Decrease colour, 3
    /// shows "+3" in Increase, and 0 clears the delta text.
    /// </summary>
    public void changeAtk(int change)
    {
        SC.GetInfo(Character);//更新数值
        if (change == 0)
        {
            Atk.text = "武力:" + Character.atk;
            AtkChange.text = string.Empty;
        }
        else
        {
            Atk.text = "武力:" + Character.atk;
            if (change > 0)
            {
                AtkChange.text = "+" + change;
                AtkChange.color = Increase;
            }
            else
            {
                AtkChange.text = change.ToString();
                AtkChange.color = Decrease;
            }
        }
    }
    public void changeMoney(int change)
    {
        if (change == 0)
        {
            Money.text = "金钱:" + Character.money;
            MoneyChange.text = string.Empty;
        }
        else
        {
            Money.text = "金钱:" + Character.money;
            if (change > 0)
            {
                MoneyChange.text = "+" + change;
                MoneyChange.color = Increase;
            }
            else
            {
                MoneyChange.text = change.ToString();
                MoneyChange.color = Decrease;
            }
        }
    }
    public void changeHP(int change)
    {
        // HP is checked for defeat when change is zero or negative but not on a gain, so a heal
        // never leads to the defeat page.
        if (change == 0)
        {
            HP.text = "HP " + Character.hp + "/" + Character.hpMax;
            HPChange.text = string.Empty;
            CheckCharacterHP();
        }
        else
        {
            HP.text = "HP " + Character.hp + "/" + Character.hpMax;
            if (change > 0)
            {
                HPChange.text = "+" + change;
                HPChange.color = Increase;
            }
            else
            {
                HPChange.text = change.ToString();
                HPChange.color = Decrease;
                CheckCharacterHP();
            }
        }
        // The bar moves along x from -100 when empty to 0 when full. For example, 30 of 60 HP
        // gives -100 + 100 * 0.5 = -50. The float casts stop the ratio from truncating to 0 in
        // integer division.
        float nowHP = (float)Character.hp;
        float maxHP = (float)Character.hpMax;
        HPSlider.transform.localPosition = new Vector3(-100 + 100 * (nowHP / maxHP), 0, 0);
    }
    public void changeMP(int change)
    {
        if (change == 0)
        {
            MP.text = "MP " + Character.mp + "/" + Character.mpMax;
            MPChange.text = string.Empty;
        }
        else
        {
            MP.text = "MP " + Character.mp + "/" + Character.mpMax;
            if (change > 0)
            {
                MPChange.text = "+" + change;
                MPChange.color = Increase;
            }
            else
            {
                MPChange.text = change.ToString();
                MPChange.color = Decrease;
            }
        }
        // Uses the same bar mapping as HP, from -100 to 0.
        float nowMP = (float)Character.mp;
        float maxMP = (float)Character.mpMax;
        MPSlider.transform.localPosition = new Vector3(-100 + 100 * (nowMP / maxMP), 0, 0);
    }
    public void AddRoad()
    {
        Character.Road += Character.AddRoad;
        // Progress is capped at 2999, so AddRoad alone never reaches 3000. UpdateRoad then redraws
        // and CheckNewCharactersAdd awards the stage reached.
        if (Character.Road > 2999)
        {
            Character.Road = 2999;
        }
        UpdateRoad();
        CheckNewCharactersAdd();
    }
    public void CheckNewCharactersAdd()
    {
        // GetRoadIndex returns the first RoadCondition slot above Road, so with thresholds {100,
        // 300, ...} a Road of 250 gives case 1. Each case pays out only while
        // Player.BookGameSceneList at its own index is false. Its ChangeBehaviorList(5, i, true)
        // call names that same slot in the numbering Players.GetListByIndex uses, where list 5 is
        // BookGameSceneList and list 0 is RaceBehaviorList.
        switch (GetRoadIndex())
        {
            case 0: if (!GameSystem.Instance.Player.BookGameSceneList[0])
                {
                    GameSystem.Instance.ChangeBehaviorList(5, 0, true);
                    PP.ShowGetMessage("你获得了 废墟 图鉴");
                } break;
            case 1:
                if (!GameSystem.Instance.Player.BookGameSceneList[1])
                {
                    GameSystem.Instance.ChangeBehaviorList(0, 2, true);
                    GameSystem.Instance.ChangeBehaviorList(5, 1, true);
                    PP.ShowGetMessage("你获得了 森林 图鉴\n你获得了 风林族");
                } break;
            case 2:
                if (!GameSystem.Instance.Player.BookGameSceneList[2])
                {
                    GameSystem.Instance.ChangeBehaviorList(5, 2, true);
                    PP.ShowGetMessage("你获得了 毒沼 图鉴");
                } break;
            case 3:
                if (!GameSystem.Instance.Player.BookGameSceneList[3])
                {
                    GameSystem.Instance.ChangeBehaviorList(0, 1, true);
                    GameSystem.Instance.ChangeBehaviorList(5, 3, true);
                    Character.CanTransure = true;
                    PP.ShowGetMessage("你获得了 沙漠 图鉴\n你获得了 黄沙族\n你已成功开启秘宝");

                }   else if(!Character.CanTransure)
                {
                    Character.CanTransure = true;
                    PP.ShowGetMessage("你已成功开启秘宝");
                }
                break;
            case 4:
                if (!GameSystem.Instance.Player.BookGameSceneList[4])
                {
                    GameSystem.Instance.ChangeBehaviorList(0, 3, true);
                    GameSystem.Instance.ChangeBehaviorList(5, 4, true); 
                    PP.ShowGetMessage("你获得了 雪原 图鉴\n你获得了 水晶族");
                } break;
            case 5:
                if (!GameSystem.Instance.Player.BookGameSceneList[5])
                {
                    GameSystem.Instance.ChangeBehaviorList(5, 5, true);
                    PP.ShowGetMessage("你获得了 魔王城入口 图鉴");
                }
                break;
            case 6:
                if (!GameSystem.Instance.Player.BookGameSceneList[6])
                {
                    GameSystem.Instance.ChangeBehaviorList(5, 6, true);
                    PP.ShowGetMessage("你获得了 魔王宫殿 图鉴");
                }
                break;
        }
    }
    public void UpdateRoad()
    {
        float nowRoad = (float)Character.Road;
        float maxRoad = (float)GetRoadMax();
        Road.text = "进度: " +  nowRoad + "/" + maxRoad;
        // The bar runs from -250 at zero to 0 at the current threshold. For example, Road 250 with
        // GetRoadMax 300 gives -250 + 250 * 250/300 ≈ -41.7.
        Vector3 SliderPosition = new Vector3(-250 + 250 * (nowRoad / maxRoad), 0, 0);
        RoadSlider.transform.localPosition = SliderPosition;
    }
    public void Complete()
    {
        PageController.Instance.pageChangeByID(11);
    }
    public void changeSP(int change)
    {
        if (change == 0)
        {
            SP.text = "AP " + Character.sp + "/" + Character.spMax;
            SPChange.text = string.Empty;
        }
        else
        {
            SP.text = "AP " + Character.sp + "/" + Character.spMax;
            if (change > 0)
            {
                SPChange.text = "+" + change;
                SPChange.color = Increase;
            }
            else
            {
                SPChange.text = change.ToString();
                SPChange.color = Decrease;
            }
        }
        float nowSP = (float)Character.sp;
        float maxSp = (float)Character.spMax;
        SPSlider.transform.localPosition = new Vector3(-100 + 100 * (nowSP / maxSp), 0, 0);
    }
    /// <summary>
    /// Clears all five delta labels so the next change* calls show only the latest action's deltas.
    /// </summary>
    public void cleanCrease()
    {
        AtkChange.text = string.Empty;
        MoneyChange.text = string.Empty;
        HPChange.text = string.Empty;
        MPChange.text = string.Empty;
        SPChange.text = string.Empty;
    }
    public void UseItem(int index)
    {
        Character.bag[index].Use(Character);
    }
    public void SellItem(int index)
    {
        Character.bag[index].Sell();
    }
    /// <summary>
    /// Requires nowEnemy to be set. After the page switch, it takes one item from bag slot 3, plays
    /// effect 7 and ends the fight as a win through nowEnemy.Win.
    /// </summary>
    public void UseWater()
    {
        PageController.Instance.pageChangeByID(7);
        cleanCrease();
        Character.changeBagQuantity(3, -1);
        PP.PlayATKEffect(7);
        nowEnemy.Win();
    }
    public void AddMessage(string Message, int sound, float waitTime2)
    {
        // The toast closes 0.5 s after this call, through Update, and showing another toast
        // restarts the timer.
        waitTime = Time.time + 0.5f;
        ShowBox = true;
        print(Message);
        MessageText[0].text = Message;
        PlaySound(sound);
        MessageBox[0].SetActive(true);
    }
    public void AddMessage1(string Message, int sound, string buttonText, ButtonClick bc)
    {
        print(Message);
        MessageText[1].text = Message;
        PlaySound(sound);
        MessageButtonText[0].text = buttonText;
        // Overwrites any callback left by an earlier prompt, because box 1 and box 2 share
        // buttonClick1.
        buttonClick1 = bc;
        MessageBox[1].SetActive(true);
    }
    public void AddMessage2(string Message, int sound, string buttonText1,string buttonText2,
        ButtonClick ButtonClick1,ButtonClick ButtonClick2)
    {
        print(Message);
        MessageText[2].text = Message;
        PlaySound(sound);
        MessageButtonText[1].text = buttonText1;
        MessageButtonText[2].text = buttonText2;
        this.buttonClick1 = ButtonClick1;
        this.buttonClick2 = ButtonClick2;
        MessageBox[2].SetActive(true);
    }
    public void Button1_click()
    {
        // Boxes are hidden before the callback runs, so a callback that opens a new prompt keeps
        // it visible. In the reverse order, CleanMessage would close the new prompt at once.
        CleanMessage();
        buttonClick1.Invoke();
    }
    public void Button2_click()
    {
        CleanMessage();
        buttonClick2.Invoke();
    }
    public void CleanMessage()
    {
        PP.UpdateCanClickBtn();
        // Hides every box, including the timed one. Clearing ShowBox stops Update from acting on a
        // stale timer.
        foreach (GameObject tempMessage in MessageBox)
        {
            tempMessage.SetActive(false);
        }
        ShowBox = false;
    }
    //一般的判斷全變false，戰鬥除外
    public void BoolCanUseNomal()
    {
        // Every slot goes false first, then slots 1 and 2 are enabled. Slot 3 follows
        // nowEvent.CanUseWater and stays false when there is no event.
        for (int i = 0;i < CanUse.Length; i++)
        {
            CanUse[i] = false;
        }
        CanUse[1] = true;
        CanUse[2] = true;
        if (nowEvent != null)
        {
            CanUse[3] = nowEvent.CanUseWater;
        }
    }
    public void BoolCanClickNomal()
    {
        // Writes fixed defaults for the eight click slots. nowEnemy.CanClick receives the array
        // only after these writes.
        CanClick[0] = true;
        CanClick[1] = false;
        CanClick[2] = false;
        CanClick[3] = true;
        CanClick[4] = true;
        CanClick[5] = true;
        CanClick[6] = true;
        CanClick[7] = true;
        if(nowEnemy != null)
        {
            nowEnemy.CanClick(CanClick);
        }
    }
    public void FindBoss()
    {
        // Slot 9 of EnemyList must hold the boss.
        nowEvent = EnemyList[9];
        nowEnemy = EnemyList[9];
        nowEvent.Reset();
        // EnemyHp is read after Reset and before Run.
        EnemyHp = nowEnemy.HP;
        nowEvent.Run(this, Character);
        PP.UpdateCanClickBtn();
    }
    public void CreateAheadEvent()//生成前方事件
    {
        // Slots 4 and 5 are left out while Road is below 100, and both loops must skip the same
        // slots or the draw lands on the wrong event. For example, weights {5, 3, 2, 1, 4, 4} at
        // Road 50 give MaxRange 11. A draw of 7 goes 7-5=2, then 2-3=-1, choosing slot 1.
        int MaxRange = 0;
        for (int i = 0; i < AheadEventList.Length; i++)
        {
            if((i == 4 || i == 5)&& Character.Road < 100)
            {
                continue;
            }
            MaxRange += AheadEventList[i].Range;
        }
        // The draw lies in [0, MaxRange), so each event wins as many draws as its weight; e.g.
        // weights 3 and 2 give odds of 3 and 2 out of 5.
        int Random2 = UnityEngine.Random.Range(0, MaxRange);
        for (int i = 0; i < AheadEventList.Length; i++)
        {
            if ((i == 4 || i == 5) && Character.Road < 100)
            {
                continue;
            }
            Random2 -= AheadEventList[i].Range;

            if (Random2 < 0)
            {
                nowEvent = AheadEventList[i];
                nowEvent.Reset();
                // Only enemy events replace nowEnemy and load EnemyHp from its HP. Run is called
                // after these assignments.
                if (nowEvent.isEmeny)
                {
                    nowEnemy = (EnemyEvent)nowEvent;
                    EnemyHp = nowEnemy.HP;
                }
                nowEvent.Run(this, Character);
                PP.UpdateCanClickBtn();
                return;
            }
        }
    }
    public void CreateTrainingEvent()//生成特訓事件
    {
        // Each training costs one AP plus 10 money and one more per earlier training, so
        // TrainingCount 5 needs 15. The count rises after payment, so the next session costs one
        // more.
        int needMoney = 10 + Character.TrainingCount;
        if (Character.money >= needMoney)
        {
            if (Character.sp > 0)
            {
                // Deltas are cleared first so the money and AP labels show only this payment. Each
                // Character change is followed by the matching redraw.
                cleanCrease();
                Character.ChangeMoney(-needMoney);
                changeMoney(-needMoney);
                Character.changeSP(-1);
                changeSP(-1);
                Character.TrainingCount++;
                GetTrainingEvent();
            }
            else
            {
                AddMessage("行动力或金钱不足" + "\n 本次特训需" + " 1点行动力" + " 和"+" $" + needMoney, 4, 0.5f);
            }
        }
        else
        {
            AddMessage("行动力或金钱不足" + "\n 本次特训需" + " 1点行动力" + " 和"+" $" + needMoney, 4, 0.5f);
        }
    }
    public void GetTrainingEvent()//抽特訓事件
    {
        // Unlike CreateAheadEvent, every training event is reset before its weight is read, and
        // the draw covers all of them with no progress filter.
        int MaxRange = 0;
        for (int i = 0; i < TrainingEventList.Length; i++)
        {
            TrainingEventList[i].Reset();
            MaxRange += TrainingEventList[i].Range;
        }
        int Random2 = UnityEngine.Random.Range(0, MaxRange);
        for (int i = 0; i < TrainingEventList.Length; i++)
        {
            Random2 -= TrainingEventList[i].Range;

            if (Random2 < 0)
            {
                TrainingEventList[i].Run(this, Character);
                return;
            }
        }
    }
    public void RunCountTrainingEvent(int count)
    {
        // Builds one log from count silent draws and shows it in the one-button box. Save runs
        // only when that button is pressed, and with count 0 the log is just the header.
        string log = "特训成功";
        for (int i = 0; i < count; i++)
        {
            log += LoopCountTrainingEvent();
        }
        AddMessage1(log, 5, "确认", Save);
    }
    public string LoopCountTrainingEvent()
    {
        int MaxRange = 0;
        for (int i = 0; i < TrainingEventList.Length; i++)
        {
            TrainingEventList[i].Reset();
            MaxRange += TrainingEventList[i].Range;
        }
        int Random2 = UnityEngine.Random.Range(0, MaxRange);
        for (int i = 0; i < TrainingEventList.Length; i++)
        {
            Random2 -= TrainingEventList[i].Range;

            if (Random2 < 0)
            {
                return TrainingEventList[i].CountRun(this, Character);
            }
        }
        // Reached only if no weight takes the draw below zero, for example when every Range is 0,
        // since Random.Range(0, 0) returns 0.
        return "\nError";
    }
    public void CleanEvent()
    {
        // Saves before clearing nowEvent and nowEnemy, then redraws progress and buttons.
        GameSystem.Instance.Save();
        nowEvent = null;
        nowEnemy = null;
        PP.CleanEvent();
        UpdateRoad();
        PP.UpdateCanClickBtn();
    }
    /// <summary>
    /// 過渡事件使用
    /// </summary>
    /// <param name="newEvent"></param>
    public void changeEvent(Event newEvent)
    {
        // Swaps in a follow-up event without calling Reset and without touching nowEnemy or
        // EnemyHp.
        nowEvent = newEvent;
        nowEvent.Run(this, Character);
        PP.UpdateCanClickBtn();
    }
    public void CheckCharacterHP()
    {
        // Zero HP counts as defeat, not only negative HP.
        if (Character.hp <= 0)
        {
            PageController.Instance.pageChangeByID(10);
        }
    }
    public void Save()
    {
        GameSystem.Instance.Save();
    }
    public void ChangeEventImage(int Index)
    {
        PP.ChangeEventImage(Index);
    }
    public void PlaySound(int Index)
    {
        GameSystem.Instance.playSound(Index);
    }
    #region 戰鬥
    /// <summary>
    /// Hit points of the current enemy for this fight. They are loaded from nowEnemy.HP when an
    /// enemy event starts and lowered by Fight_Click.
    /// </summary>
    public int EnemyHp;
    public void Fight_Click()
    {
        if (nowEnemy != null)
        {
            cleanCrease();
            this.EnemyHp -= Character.atk;
            print("HP:" + this.EnemyHp);
            // The counterattack value is fetched before the hit is judged but applied only if the
            // enemy survives. For example, EnemyHp 30 and atk 12 leave 18, and the player takes
            // GetATK damage. A third hit reaches -6 and wins with no counterattack.
            int hpChange = -nowEnemy.GetATK();
            PP.ATKText.text = (-Character.atk).ToString();
            PP.PlayATKEffect(0);
            if (this.EnemyHp <= 0)
            {
                nowEnemy.Win();
            }
            else
            {
                Character.changeHP(hpChange);
                changeHP(hpChange);
            }
        }
        else
        {
            AddMessage("对象不正确 无法攻击", 4, 0.1f);
        }
    }
    /// <summary>
    /// 使用 水火風土 魔法攻擊，水火鳳土的對位不用分別
    /// </summary>
    public void Magic_Click()
    {
        if (nowEnemy != null)
        {
            // Element 6 cannot be hit by scrolls; elements 0 to 3 cost 25 MP and 4 or 5 cost 50.
            // MP is checked before the scroll count, so with too little MP the count is never
            // examined.
            int EnemyAttribute = nowEnemy.Attribute;
            if (EnemyAttribute < 6)//非對位物屬性
            {
                int MPCost = 25;
                if (EnemyAttribute > 3)//對位消耗50點,否則25點
                {
                    MPCost = 50;
                }
                if (Character.mp >= MPCost)
                {
                    // ItemAttribute maps the element to a bag slot, and that slot minus 3 is the
                    // effect index played below.
                    Item magic = Character.bag[ItemAttribute[EnemyAttribute]];
                    if (magic.Quantity > 0)
                    {
                        cleanCrease();
                        Character.changeMP(-MPCost);
                        changeMP(-MPCost);
                        // Quantity is lowered directly on the bag item, with no change* redraw.
                        magic.Quantity--;
                        PP.PlayATKEffect(ItemAttribute[EnemyAttribute] - 3);
                        nowEnemy.Win();
                    }
                    else
                    {
                        AddMessage(magic.Name + "数量不足 无法攻击", 4, 0.5f);
                    }
                }
                else
                {
                    AddMessage("魔法不足 无法使用", 4, 0.1f);
                }
            }
            else
            {
                AddMessage("该对象 无法对其使用 魔法卷轴攻击", 4, 0.5f);
            }
        }
        else
        {
            AddMessage("对象不正确 无法攻击", 4, 0.5f);
        }
    }
    #endregion
    //取得與進度距離最近的獎勵index
    public int GetRoadIndex()
    {
        // Returns the index of the first threshold above Road. Both a Road below the first
        // threshold and a Road at or past the last give 0.
        int nowRoad = Character.Road;
        for (int i = 0; i < RoadCondition.Length; i++)
        {
            if (nowRoad < RoadCondition[i])
            {
                return i;
            }
        }
        return 0;
    }
    public int GetRoadMax()
    {
        // Uses the same scan as GetRoadIndex but returns the threshold itself, which UpdateRoad
        // uses as the bar maximum. Past the last threshold it returns 0.
        int nowRoad = Character.Road;
        for (int i = 0; i < RoadCondition.Length; i++)
        {
            if (nowRoad < RoadCondition[i])
            {
                return RoadCondition[i];
            }
        }
        return 0;
    }
}
