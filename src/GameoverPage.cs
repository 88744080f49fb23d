/*
 * The death screen. On open it stops music; if the run still has restart charges it offers a
 * revive paid for by an ad. Otherwise, or on refusal, it turns the run into honor, deletes it and
 * returns to page 1. A rewarded video with index 2 comes back through GameSystem to
 * Rebirth_Return_true, which spends a charge, refills hp, mp and sp, saves, and switches to page
 * 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameoverPage : Page
{
    public Characters Character;
    
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public override void open()
    {
        
        GameSystem.Instance.changeBG(8);
        GameSystem.Instance.changeMusic(-1);

        Character = GameSystem.Instance.Character;

        // RestartCount is the number of revives left, also shown on the yes button.
        if (Character.RestartCount > 0)
        {
            PlaySystem.Instance.AddMessage2("人物已进入濒死状态，看广告就能立即治疗 (每个角色每日有5次机会复活)", 0, "是(" + Character.RestartCount + ")", "否", Rebirth_Click, Cancel_Click);
        }
        else
        {
            GameSystem.Instance.playSound(9);
            CountHonor();
        }
        
    }

    public override void close()
    {
    }

    public void CheckCanRestart()
    {
    }

    public void CountHonor()
    {

        // Honor is Road times the bonus, plus money/40 by integer division, then truncated; e.g.
        // Road 50 at road index 3 gives 65, and 1000 money adds 25, for 90.
        int money = (int)(Character.Road * GetBonus() + Character.money / 40);
        GameSystem.Instance.ChangeHonor(money);

        GameSystem.Instance.Character = null;
        GameSystem.Instance.Delete();

        PlaySystem.Instance.AddMessage1("你已获得了 " + money + "点 荣誉点数", 9, "确认", Back_Click);
    }

    public void Rebirth_Click()
    {
        // Index 2 routes a finished video to Rebirth_Return_true.
        GameSystem.Instance.AdsShowRewardedVideo(2);
        
        PlaySystem.Instance.AddMessage2("人物已进入濒死状态，看广告就能立即治疗 (每个角色每日有5次机会复活)", 9, "是(" + Character.RestartCount + ")", "否", Rebirth_Click, Cancel_Click);
    }
    public void Rebirth_Return_true()
    {
        PlaySystem.Instance.PlaySound(2);
        PlaySystem.Instance.MessageBox[2].SetActive(false);

        Character.RestartCount--;
        Character.hp = Character.hpMax;
        Character.mp = Character.mpMax;
        Character.sp = Character.spMax;

        GameSystem.Instance.Save();
        PageController.Instance.pageChangeByID(7);
    }
    public void Cancel_Click()
    {
        CountHonor();
    }

    public void Back_Click()
    {
        PageController.Instance.pageChangeByID(1);
    }

    /// <summary>
    /// Each road index adds 10%: index 0 gives 1.0 and index 4 gives 1.4.
    /// </summary>
    public float GetBonus()
    {
        return PlaySystem.Instance.GetRoadIndex() * 0.1f + 1;
    }

}
