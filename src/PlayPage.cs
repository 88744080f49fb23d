/*
 * Runs the main play screen, with three sub-panels in ShowPage: 0 while loading, 1 for the road, 2
 * for the treasure draw. Button handlers pass actions to PS, which holds the current event, enemy
 * and displayed stats, and save through GSInstance after each step that changes state. The
 * treasure panel offers three draws: one costs 1000 money, one costs 100 honour, and one is
 * unlocked by a rewarded ad on a cooldown that Update counts down. Each draw picks behaviour, item
 * or money with the weights in TreasureRange.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayPage : Page
{
    /// <summary>
    /// Starting value of the ATKEffect "Play" float. Update counts it down while the road panel is
    /// showing.
    /// </summary>
    public float waitTime;
    public GameSystem GSInstance;
    public ResourcesSystem RSInstance;
    public SelectPage SP;
    public Image GameScene;
    public Characters Character;
    public Image ImageIcon;
    public Animator RaceRun;
    public PlaySystem PS;
    public ExtraMoney extraMoney;
    public Image EventImage;
    public Text ATKText;
    public Animator ATKEffect;
    public Sprite[] EventImageList;
    public Button[] btn;
    public GameObject[] ShowPage;
    public Sprite[] GameBackground;
    public Text[] BehaviorList;
    /// <summary>
    /// Bounds for the money draw. Random.Range with ints excludes MaxMoney.
    /// </summary>
    public int MinMoney, MaxMoney;
    /// <summary>
    /// Weights for the behaviour, item and money draws, in that order. Only the first three are
    /// summed in GetTreasure.
    /// </summary>
    public int[] TreasureRange;
    /// <summary>
    /// Each entry is read by GetBehaviorTreasure as two integers joined by '-': a list number, then
    /// an index in that list.
    /// </summary>
    public string[] TreasureBehaviorList;
    public int AdsIndex;

    // Ads
    public Text MoneyText, HonorText;
    /// <summary>
    /// Index 0 is the honour draw, 1 the money draw and 2 the ad draw.
    /// </summary>
    public Button[] TransureBtn;
    public Text TimeText;
    public int AdsWaitTime;
    /// <summary>
    /// Time.time at which the ad draw unlocks again.
    /// </summary>
    public float AdsStartTime;
    public float AdsNowTime;
    public float AdsCountTime;
    public GameObject TreasureTimeImage;
    /// <summary>
    /// True while the ad cooldown is running and Update must redraw the timer.
    /// </summary>
    public bool Reseted;

    //MessageBox
    public GameObject MessageGetBox;
    public Text MessageText;
    public Text buttonText;

    //Touch
    public bool ClickOver;




    // Use this for initialization
    void Start()
    {
        // The ad draw starts unlocked: AdsStartTime is zeroed after Reset, so the first Update ends
        // the countdown at once; the cooldown follows each ad draw.
        AdsCountTime = Time.time;
        Reseted = true;
        Reset();
        AdsStartTime = 0;


    }
    public double GetNowTime()
    {
        // Formats the local clock as year, month, day, hour, minute and second digits in a row and
        // parses that as one number, so a later time gives a larger value.
        return double.Parse(System.DateTime.Now.ToString("yyyyMMddHHmmss"));
    }
    public void ShowGetMessage(string Message)
    {
        MessageText.text = Message;
        buttonText.text = "确认";
        MessageGetBox.SetActive(true);
    }
    public void GetMessageBox_Click()
    {
        PS.PlaySound(0);
        MessageGetBox.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // The attack effect only counts down while the road panel is shown, so it pauses while
        // another panel is open.
        if (ShowPage[1].activeSelf)
        {
            float RunTime = ATKEffect.GetFloat("Play");
            if (RunTime > 0)
            {
                ATKEffect.SetFloat("Play", RunTime - Time.deltaTime);
            }

        }
        if (Reseted)
        {
            // Seconds left, negative once the unlock time has passed.
            AdsNowTime = AdsStartTime - Time.time;
            if (AdsNowTime < 0)
            {
                TimeText.gameObject.SetActive(false);
                TreasureTimeImage.SetActive(true);
                // Unlocks the ad draw once, and clearing Reseted stops further timer updates.
                TransureBtn[2].interactable = true;
                Reseted = false;
            }
            else
            {
                // For 125.7 seconds left, minute is 2 and second is 5, so the text reads 2:05.
                int minute = (int)(AdsNowTime / 60);
                int second = (int)AdsNowTime - minute * 60;
                string secondString = ":" + second;
                if (second < 10) 
                {
                    secondString = ":0" + second;
                }
                                    
                TimeText.text = minute + secondString;
                TimeText.gameObject.SetActive(true);
                TreasureTimeImage.SetActive(false);
                TransureBtn[2].interactable = false;
            }
        }
    }
    public override void open()
    {
        // The loading panel shows while the rest of open sets up the scene.
        ChangeShowPage(0);
        Character = GSInstance.Character;
        PS.Character = Character;
        // A save that has reached road 3000 goes straight to page 11.
        if (Character.Road >= 3000)
        {
            PageController.Instance.pageChangeByID(11);
            return;
        }
        // Runs only when the road is below 3000.
        Character.LoadQuantity();
        // A return to this page while an event is under way keeps that event and its enemy.
        if (PS.nowEvent == null)
        {
            PS.ResetEventList();
        }
        GSInstance.changeBG(Character.RaceBGIndex);
        ImageIcon.sprite = ResourcesSystem.Instance.RaceImage[Character.ImageIcon];
        // Button states are set before the scene and stat labels are filled.
        UpdateCanClickBtn();
        changeGameScene();
        for (int i = 0; i < 4; i++)
        {
            BehaviorList[i].text = Character.BehaviorName[i];
        }

        // Refreshes the stats and road through PS, and clears the event view when no event is
        // active.
        loading();

        ChangeShowPage(1);
        RaceRun.SetInteger("Index", Character.IdleIndex);
        
        ClickOver = true;
        
    }
    
    public override void close()
    {

    }
    public void Reset()
    {
        // The unlock time is the wait plus the time the last ad was requested. With a wait of 300
        // and a request at 50, the draw unlocks at 350.
        AdsStartTime = AdsWaitTime + AdsCountTime;
    }
    public void ChangeShowPage(int index)
    {
        foreach (GameObject page in ShowPage)
        {
            page.SetActive(false);
        }
        ShowPage[index].SetActive(true);
    }
    public void loading()
    {
        // Passes zero to each stat change on PS, then updates the road display.
        PS.changeAtk(0);
        PS.changeMoney(0);
        PS.changeHP(0);
        PS.changeMP(0);
        PS.changeSP(0);
        PS.UpdateRoad();
        if (PS.nowEvent == null)
        {
            CleanEvent();
        }
    }
    public void Ahead_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            // Moving ahead costs one action point, taken from the character and from the PS
            // display together.
            if (Character.sp > 0)
            {
                PS.PlaySound(0);
                PS.cleanCrease();
                Character.changeSP(-1);
                PS.changeSP(-1);
                // The step from road 2999 meets the boss, and open sends any save at 3000 or more
                // to page 11.
                if (Character.Road == 2999)
                {
                    PS.FindBoss();
                }
                else
                {
                    PS.CreateAheadEvent();
                }
                GSInstance.Save();
            }
            else
            {
                PS.AddMessage("行动力不足", 4, 0.5f);
            }
            ClickOver = true;
        }
    }
    public void Treasure_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            PS.PlaySound(0);
            GSInstance.changeBG(12);
            UpdateMoneyHonor();
            ChangeShowPage(2);
            GSInstance.changeMusic(11);
            ClickOver = true;
        }
    }
    public void TreasureBackBtn_Click()
    {
        PS.PlaySound(0);        
        ChangeShowPage(1);
        GSInstance.changeBG(Character.RaceBGIndex);
        changeGameScene();
        // Calls PS.cleanCrease, then PS.changeMoney(0), since a draw may have changed the money.
        PS.cleanCrease();
        PS.changeMoney(0);
        RaceRun.SetInteger("Index", Character.IdleIndex);
    }
    public void Fighting_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            GSInstance.playSound(0);
            UpdateCanClickBtn();
            PS.Fight_Click();
            GSInstance.Save();
            ClickOver = true;
        }
    }
    public void Magic_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            GSInstance.playSound(0);
            UpdateCanClickBtn();
            PS.Magic_Click();
            GSInstance.Save();
            ClickOver = true;
        }
    }
    public void Item_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            GSInstance.playSound(0);
            PageController.Instance.pageChangeByID(8);
            ClickOver = true;
        }
    }
    public void Shop_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            GSInstance.playSound(0);
            PageController.Instance.pageChangeByID(9);
            ClickOver = true;
        }
    }
    public void Training_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            PS.CreateTrainingEvent();
            GSInstance.Save();
            ClickOver = true;
        }        
    }
    public void Rest_Click()
    {
        if (ClickOver)
        {
            ClickOver = false;
            // Points missing from the maximum. With spMax 10 and sp 4, resting restores 6.
            int RestSp = Character.spMax - Character.sp;
            if (RestSp > 0)
            {                
                // A rest costs Character.Food of bag slot 0, however many points it restores.
                int FoodCount = Character.Food;
                if (Character.bag[0].Quantity >= FoodCount)
                {

                    PS.cleanCrease();
                    Character.changeBagQuantity(0, -FoodCount);
                    Character.changeSP(RestSp);
                    PS.changeSP(RestSp);
                    Character.ChangeShop();
                    GSInstance.playSound(2);
                    GSInstance.Save();
                }
                else
                {
                    // The buttons stay locked until the player answers. Both Continue_Click and
                    // Cancel_Click turn them back on through UpdateCanClickBtn.
                    AllDoNotClick();
                    PS.AddMessage2("食物不足 是否继续休息?", 4, "是", "否", Continue_Click, Cancel_Click);
                }
            }
            else
            {
                PS.AddMessage("行动力已满 不需要休息", 4, 0.5f);
            }
            ClickOver = true;
        }
    }
    /// <summary>
    /// Locks the first eight buttons, so btn must hold at least eight.
    /// </summary>
    public void AllDoNotClick()
    {
        btn[0].interactable = false;
        btn[1].interactable = false;
        btn[2].interactable = false;
        btn[3].interactable = false;
        btn[4].interactable = false;
        btn[5].interactable = false;
        btn[6].interactable = false;
        btn[7].interactable = false;
    }

    public void changeGameScene()
    {
        // PS.GetRoadIndex gives the index used both for the book flag and for GameBackground.
        int GameSceneIndex = PS.GetRoadIndex();
        //把之前沒出現過的地點變成出現過 並記錄
        if (!GSInstance.Player.BookGameSceneList[GameSceneIndex])
        {
            // List 5 holds the discovered scenes.
            GSInstance.ChangeBehaviorList(5, GameSceneIndex, true);
            Debug.Log("BookGameSceneList:"+ GameSceneIndex);
        }
        //找沒東西的BGM
        if (PS.nowEnemy == null)
        {
            // Road music uses tracks counted from 3, one per scene index.
            GSInstance.changeMusic(GameSceneIndex + 3);
        }
        //野原之王的特殊bgm
        else if (PS.nowEnemy == PS.EnemyList[9])
        {
            GSInstance.changeMusic(2);
        }
        //有東西
        else
        {
            GSInstance.changeMusic(10);
        }
        GameScene.sprite = GameBackground[GameSceneIndex];
    }
    public void Back_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }

    public void UpdateCanClickBtn()
    {
        // Resets PS.CanClick, then sets entry 8 from the character's treasure flag. Each button
        // then copies the flag at its own index, so CanClick must be at least as long as btn.
        PS.BoolCanClickNomal();
        if (Character.CanTransure)
        {
            PS.CanClick[8] = true;
        }
        else
        {
            PS.CanClick[8] = false;
        }
        for (int i = 0; i < btn.Length; i++)
        {
            btn[i].interactable = PS.CanClick[i];
        }
    }



    //休息所需食材不足的時候按下繼續
    public void Continue_Click()
    {
        // Unlike Rest_Click, this path uses no food. It restores action points to the maximum and
        // takes health instead.
        PS.cleanCrease();
        int RestSp = Character.spMax - Character.sp;
        Character.changeSP(RestSp);
        PS.changeSP(RestSp);
        // Resting without food costs one fifth of max health, rounded down. For example, 123 max
        // health costs 24. PS.changeHP checks whether this kills the character.
        int HP = Character.hpMax / 5;
        Character.changeHP(-HP);
        PS.changeHP(-HP);
        GSInstance.playSound(2);
        UpdateCanClickBtn();
        Character.ChangeShop();
        GSInstance.Save();
    }
    //休息所需食材不足的時候按下取消
    public void Cancel_Click()
    {
        UpdateCanClickBtn();
    }
    public void ChangeEventImage(int Index)
    {
        EventImage.sprite = EventImageList[Index];
    }
    public void ChangeATKText(string message)
    {
        ATKText.text = message;
    }
    public void CleanEvent()
    {
        changeGameScene();
        ChangeEventImage(0);
        ChangeATKText(string.Empty);
    }
    public void PlayATKEffect(int Index)
    {
        ATKEffect.SetInteger("Index", Index);
        ATKEffect.SetFloat("Play", waitTime);
        // Attack sounds start at sound 11, one per effect index.
        PS.PlaySound(11 + Index);
    }


    //金錢抽獎
    public void Treasure_Money_Click()
    {
        if (Character.money >= 1000)
        {
            // Money is taken from the character before the draw.
            Character.ChangeMoney(-1000);
            GetTreasure();
        }
        else
        {
            PS.AddMessage("金钱不足", 4, 0.5f);
        }
    }
    public void Treasure_Honor_Click()
    {
        if (GSInstance.Player.Honor >= 100)
        {
            GSInstance.ChangeHonor(-100);
            GetTreasure();
        }
        else
        {
            PS.AddMessage("荣誉点不足", 4, 0.5f);
        }
    }
    public void Treasure_Ads_Click()
    {        
        // Records the request time, which Reset later adds to AdsWaitTime when the ad reward
        // reaches Treasure_Return_True.
        AdsCountTime = Time.time;
        GSInstance.AdsShowRewardedVideo(1);
    }
    
    public void ExtraMoney_Return_True()
    {
        extraMoney.ExtraMoney_Return_True();
    }
    /// <summary>
    /// Called when the rewarded ad completes. It gives a draw, then restarts the cooldown and
    /// saves.
    /// </summary>
    public void Treasure_Return_True()
    {
        GetTreasure();
        Reseted = true;
        Reset();
        GSInstance.Save();
    }
    public void GetTreasure()
    {
        int AllIndex=TreasureRange[0]+ TreasureRange[1]+ TreasureRange[2];
        // A weighted pick. With weights 5, 3 and 2 the roll is 0 to 9. A roll of 6 leaves 1 after
        // the first weight and -2 after the second, so case 1, the item draw, is chosen.
        int returnIndex = Random.Range(0, AllIndex);
        for(int i=0;i<TreasureRange.Length; i++)
        {
            returnIndex -= TreasureRange[i];
            if (returnIndex < 0)
            {
                SwichTreasure(i);
                print("switch " + Time.time);
                UpdateMoneyHonor();
                return;
            }
        }        
    }
    public void SwichTreasure(int Index)
    {
        switch (Index)
        {
            case 0:
                GetBehaviorTreasure();
                break;
            case 1:
                GetItemTreasure();
                break;
            case 2:
                GetMoneyTreasure();
                break;
            default:
                Debug.Log("SwichTreasure Error Index" + Index);
                break;
        }
    }
    public void GetBehaviorTreasure()
    {
        int GetIndex = Random.Range(0, TreasureBehaviorList.Length);
        // An entry of "1-4" gives list 1 and index 4 in that list.
        string[] ChangeIndex = TreasureBehaviorList[GetIndex].Split('-');
        int[] ChangeInt = new int[2];
        ChangeInt[0] = int.Parse(ChangeIndex[0]);
        ChangeInt[1] = int.Parse(ChangeIndex[1]);
        print(ChangeInt[0] + ":" + ChangeInt[1]);
        // An already owned behaviour is never given twice. The draw falls back to an item instead.
        if (!GSInstance.Player.GetListbool(ChangeInt[0], ChangeInt[1]))
        {
            GSInstance.ChangeBehaviorList(ChangeInt[0], ChangeInt[1], true);
            string ShowText = "你抽到了 " + SP.GetBehavoirListByIndex(ChangeInt[0], ChangeInt[1]).BehaviorName;            
            PS.AddMessage1(ShowText, 5, "確定", NothingHappens);
            print("geted "+ Time.time);
        }
        else
        {
            GetItemTreasure();            
        }

    }
    public void GetItemTreasure()
    {
        // Slot 0 to 9 and a count from 10 to 20, since the upper bound is excluded.
        int GetIndex = Random.Range(0, 10);
        int GetCount = Random.Range(10, 21);
        Character.changeBagQuantity(GetIndex, GetCount);
        string ShowText = "你抽到了 " + Character.bag[GetIndex].Name + GetCount + "个";
        PS.AddMessage1(ShowText, 5, "确认", NothingHappens);
        print("geted " + Time.time);
    }
    public void GetMoneyTreasure()
    {
        int count = Random.Range(MinMoney, MaxMoney);
        Character.ChangeMoney(count);
        string ShowText = "你抽到了 $" + count;
        PS.AddMessage1(ShowText, 5, "确认", NothingHappens);
        print("geted " + Time.time);
    }
    public void NothingHappens()
    {

    }


    public void UpdateMoneyHonor()
    {
        print("UPdate " + Time.time);
        int TransureMoney = Character.money;
        int TransureHonor = GSInstance.Player.Honor;
        // Each button unlocks at its draw's price: 100 honour, 1000 money.
        if (TransureHonor >= 100)
        {
            TransureBtn[0].interactable = true;
        }
        else
        {
            TransureBtn[0].interactable = false;
        }
        if (TransureMoney >= 1000)
        {
            TransureBtn[1].interactable = true;
        }
        else
        {
            TransureBtn[1].interactable = false;
        }
        MoneyText.text = "X" + TransureMoney;
        HonorText.text = "X" + TransureHonor;
    }

}
