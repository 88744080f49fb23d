/*
 * Rolls a new character from three behaviour lists and shows it for confirmation. BuildCharacter
 * creates a new Characters and picks a sex. It then loads one race, one bad and two good
 * behaviours, each chosen at random from the entries the player has unlocked. Update shows the
 * result once Randomed is set, and Confirm_Click makes it the game's character, saves, and opens
 * page 7. Other pages use GetBehavoirListByIndex with list numbers 0, 1 and 2 for the race, bad
 * and good lists.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectPage : Page
{
    public GameSystem GSInstance;
    public bool Randomed;
    public GameObject CharactersInfo;
    public GameObject Rerandom;
    public bool update;
    public Image img;
    /// <summary>
    /// Slot in the character's four behaviours that the next LoadBehavior call fills.
    /// </summary>
    public int BeCount;
    public Characters nowCharacter;
    public Behavior[] CharacterList;
    public Behavior[] BadBehavior;
    public Behavior[] GoodBehavior;
    public bool[] canGood;
    public Text[] BeText;
    public float waitTime;
    // Use this for initialization
    void Start()
    {
        
    }

    public Behavior GetBehavoirListByIndex(int ListIndex,int ItemIndex)
    {
        switch (ListIndex)
        {
            case 0:
                return CharacterList[ItemIndex];
            case 1:
                return BadBehavior[ItemIndex];
            case 2:
                return GoodBehavior[ItemIndex];
            default:
                Debug.Log("SP Error Index " + ListIndex + ":" + ItemIndex);
                // Any list number other than 0, 1 or 2 logs the pair and returns null.
                return null;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Randomed ==true)
        {
            // BuildCharacter leaves update false, so the portrait and names are filled on the
            // first frame after a roll and not again until the next roll.
            if (update == false)
            {
                StartUpdate();
                update = true;
            }
            Rerandom.SetActive(false);
            CharactersInfo.SetActive(true);
        }
        else
        {
            CharactersInfo.SetActive(false);
        }
    }
    public override void open()
    {
        GSInstance.changeMusic(0);
        GSInstance.changeBG(1);
        BuildCharacter();
    }
    public override void close()
    {
        
    }
    public void ResetBehavoirList()
    {
        foreach (Behavior b in CharacterList)
        {
            b.Reset();
        }
        foreach (Behavior b in BadBehavior)
        {
            b.Reset();
        }
        foreach (Behavior b in GoodBehavior)
        {
            b.Reset();
        }
    }
    public void ReRandom_Click()
    {
        // Gives 0, 1 or 2, so one reroll in three shows an interstitial ad first.
        int freeGacha = Random.Range(0, 3);        
        if (freeGacha == 0)
        {
            GSInstance.AdsShowInterstitial();
        }
        BuildCharacter();        
    }
    public void Confirm_Click()
    {
        GSInstance.playSound(0);
        GSInstance.Character = nowCharacter;
        GSInstance.Save();
        PageController.Instance.pageChangeByID(7);
    }
    public void StartUpdate()
    {
        img.sprite = ResourcesSystem.Instance.RaceImage[nowCharacter.ImageIcon];
        BeText[0].text = nowCharacter.BehaviorName[0];
        BeText[1].text = nowCharacter.BehaviorName[1];
        BeText[2].text = nowCharacter.BehaviorName[2];
        BeText[3].text = nowCharacter.BehaviorName[3];
    }
    public void BuildCharacter()
    {
        // Held true and Randomed false while building, so Update does not show a half-built
        // character.
        update = true;
        Randomed = false;
        // Unlock flags for the good list. They are also passed to every LoadBehavior call.
        canGood = GSInstance.BuildNewBoolArray(2);
        int i = 0;
        BeCount = 0;
        nowCharacter = new Characters();
        nowCharacter.newCharacters();
        // 0 or 1, so each sex has an even chance.
        i = Random.Range(0, 2);
        if (i == 1)
        {
            nowCharacter.Sex = true;
        }
        else
        {
            nowCharacter.Sex = false;
        }
        bool[] CanRace = GSInstance.BuildNewBoolArray(0);
        AddRaceBehavior(CanRace);

        bool[] canbad = GSInstance.BuildNewBoolArray(1);
        AddBadBehavior(canbad);

        // Called twice, so each character gets two good behaviours.
        AddGoodBehavior();
        AddGoodBehavior();

        nowCharacter.Finish();
        update = false;
        Randomed = true;
    }
    void AddGoodBehavior()
    {
        // Rerolls by recursion until it hits an unlocked entry. The list needs at least one true
        // flag, or the recursion never ends.
        int randomIndex = Random.Range(0, GoodBehavior.Length);

        if (canGood[randomIndex] == true)
        {
            GoodBehavior[randomIndex].LoadBehavior(nowCharacter, canGood, BeCount);
            BeCount++;
        }
        else
        {
            AddGoodBehavior();
        }
    }
    void AddBadBehavior(bool[] canbad)
    {
        int randomIndex = Random.Range(0, BadBehavior.Length);

        if (canbad[randomIndex] == true)
        {
            // Receives canGood, the good-list flags, and not canbad.
            BadBehavior[randomIndex].LoadBehavior(nowCharacter, canGood, BeCount);
            BeCount++;
        }
        else
        {
            AddBadBehavior(canbad);
        }
    }

    void AddRaceBehavior(bool[] CanRace)
    {
        int randomIndex = Random.Range(0, CharacterList.Length);

        if (CanRace[randomIndex] == true)
        {
            CharacterList[randomIndex].LoadBehavior(nowCharacter, canGood, BeCount);
            BeCount++;
            string SexNow = string.Empty;
            int Sex = 0;
            if (nowCharacter.Sex)
            {
                SexNow += " (男)";
            }
            else
            {
                SexNow += " (女)";
                // Book slots come in pairs per race: male is even and female odd. For race 3,
                // female is slot 7.
                Sex++;
            }
            //把沒有的東西改成有+顯示話 >>图鉴未開啟之前都不算是抽到
            if (!GSInstance.Player.BookRaceList[randomIndex * 2 + Sex])
            {
                // List 3 holds the race book. A new pair is recorded and announced.
                GSInstance.ChangeBehaviorList(3, randomIndex * 2 + Sex, true);
                PlaySystem.Instance.AddMessage("恭喜你抽到 " + CharacterList[randomIndex].BehaviorName + SexNow + "\n已收录進图鉴中", 5, 0.5f);
            }
        }
        else
        {
            AddRaceBehavior(CanRace);
        }
    }
}
