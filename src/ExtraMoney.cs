/*
 * A rewarded-ad money button with a cooldown. While Geted is set, Update counts down to startTime
 * and shows the time left as m:ss; once the time has passed, the button unlocks. A click records
 * the time and asks GameSystem for a rewarded video with index 0. ExtraMoney_Return_True pays the
 * reward and restarts the cooldown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExtraMoney : MonoBehaviour
{
    public GameSystem GSInstance;

    public float Distance;
    public int MinMoney;
    public int MaxMoney;

    public Text TimeText;
    public GameObject Image;

    public Button ExtraBtn;


    public bool Geted;


    public float startTime;
    public float tragetTime;
    public float countTime;

   

	void Start ()
    {
        countTime = Time.time;
        Geted = true;
        Reset();
        startTime = 0;
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(Geted)
        {
            tragetTime = startTime - Time.time;

            if(tragetTime < 0)
            {
                TimeText.gameObject.SetActive(false);
                Image.SetActive(true);
                ExtraBtn.interactable = true;
                Geted = false;
            }
            else
            {
                // The remaining seconds are split into minutes and seconds, with seconds padded to
                // two digits; e.g. 125.7 left gives 2 and 5, shown as 2:05.
                int m = (int)tragetTime / 60;
                int s = (int)tragetTime - (m * 60);
                string ss = ":" + s;
                if(s < 10)
                {
                    ss = ":0" + s;
                }

                TimeText.text = m + ss;

                TimeText.gameObject.SetActive(true);
                Image.SetActive(false);
                ExtraBtn.interactable = false;
            }
        }
	}

    public void Reset()
    {
        // The cooldown ends Distance seconds after countTime, which is the time of the last click.
        startTime = Distance + countTime;
    }

    public void Extra_Click()
    {
        countTime = Time.time;
        GSInstance.AdsShowRewardedVideo(0);
    }

    public void ExtraMoney_Return_True()
    {
        // The integer Random.Range excludes MaxMoney, and the character's Road value is added on
        // top.
        int money = Random.Range(MinMoney, MaxMoney);
        money += GSInstance.Character.Road;

        GSInstance.Character.ChangeMoney(money);
        PlaySystem.Instance.changeMoney(money);
        // The run is saved right after the money changes, so the reward persists.
        GSInstance.Save();

        Geted = true;
        Reset();

        PlaySystem.Instance.AddMessage("你观看广告获得了$" + money, 5, 0.5f);
    }
}
