/*
 * The end screen for a completed run. On open it sets music and background; after waitTime seconds
 * it awards honor once, deletes the saved run, and shows a message whose button returns to page 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class ClearancePage : Page
{
    public Characters Character;
    public float waitTime;
    public float nowTime;
    public bool active = false;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if(active)
        {
            
            // nowTime is the deadline set in open. active is cleared after scoring, so scoring
            // happens once per open.
            if (nowTime < Time.time)
            {
                CountHonor();
                active = false;
            }
        }
    }

    public override void open()
    {
        GameSystem.Instance.changeMusic(10);
        GameSystem.Instance.changeBG(9);

        Character = GameSystem.Instance.Character;

        nowTime = waitTime + Time.time;
        active = true;
    }

    public override void close()
    {
    }

    public void CountHonor()
    {

        // A fixed 8000 plus one fortieth of the character's money using integer division; e.g.
        // 12345 money gives 8000 + 308 = 8308.
        int money = 8000 + Character.money / 40;
        GameSystem.Instance.ChangeHonor(money);

        // The run is cleared from memory and from PlayerPrefs before the message appears.
        GameSystem.Instance.Character = null;
        GameSystem.Instance.Delete();

        PlaySystem.Instance.AddMessage1("你已获得了 " + money + "点 荣誉点数", 9, "确认", Back_Click);
    }

    public void Back_Click()
    {
        PageController.Instance.pageChangeByID(1);
    }

    public float GetBonus()
    {
        return PlaySystem.Instance.GetRoadIndex() * 0.1f + 1;
    }

}
