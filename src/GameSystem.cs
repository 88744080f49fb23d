/*
 * A persistent hub reached through the static Instance. It sets up AnySDK ads, loads the current
 * run (Characters) and the player profile (Players) from PlayerPrefs as JSON, and forwards music,
 * background and sound calls. Ad results come back as a string to AdsExternalCall, where code 8
 * goes to AdsReturn; AdsReturn uses the AdsIndex stored by the last AdsShowRewardedVideo call to
 * choose the reward handler. Profile changes are saved right after each update, but the run is
 * saved only when Save is called.
 */
using System.Collections.Generic;
using anysdk;
using UnityEngine;

public class GameSystem : MonoBehaviour
{
    public ResourcesSystem RSInstance;
    public Background BGInstance;
    public SoundEffect SEInstance;
    public SelectPage SPInstance;
    public PlayPage PPInstance;

    public GameoverPage GOPInstance;

    public Characters Character;
    public Players Player;

    public bool Initial = false;
    public bool hasData = false;



    public static GameSystem Instance { get; private set; }
    public AnySDKAds ads;
    public int AdsIndex;


    private void Awake()
    {
        // A second copy destroys its object and stops: the first keeps Instance.
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }


        Instance = this;
        // Initialization runs only in the instance that stays.
        _Initialization();
    }

    private void _Initialization()
    {
        SetAds();

        Load();
        LoadPlayer();

        SPInstance.ResetBehavoirList();

        // Initial is set only after ads, the run, the profile and the behaviour list are all set
        // up.
        Initial = true;
    }

    public void SetAds()
    {
        //initial
        string appKey = "YOUR_APP_KEY";
        string appSecret = "YOUR_APP_SECRET";
        string privateKey = "YOUR_PRIVATE_KEY";
        string oauthLoginServer = "http://oauth.anysdk.com/api/OauthLoginDemo/Login.php";
        // The SDK is initialised before the ads object is fetched. AdsExternalCall is registered
        // by name as the callback, and one interstitial and one rewarded video are preloaded.
        AnySDK.getInstance().init(appKey, appSecret, privateKey, oauthLoginServer);

        //setListener
        AnySDKAds.getInstance().setListener(this, "AdsExternalCall");

        //initial ads
        ads = AnySDKAds.getInstance();
        ads.setListener(this, "AdsExternalCall");
        ads.preloadAds(AdsType.AD_TYPE_INTERSTITIAL, 1);
        ads.preloadAds(AdsType.AD_TYPE_REWARDEDVIDEO, 1);
    }

    public void AdsShowInterstitial()
    {
        ads.showAds(AdsType.AD_TYPE_INTERSTITIAL, 1);
    }

    public void AdsShowRewardedVideo(int adsIndex)
    {
        // The index is stored because the result arrives later through AdsExternalCall: 0 pays
        // extra money, 1 a treasure and 2 a rebirth.
        AdsIndex = adsIndex;

        ads.showAds(AdsType.AD_TYPE_REWARDEDVIDEO, 1);
    }


    public void AdsReturn()
    {
        
        switch(AdsIndex)
        {
            case 0:
                PPInstance.ExtraMoney_Return_True();
                break;
            case 1:
                PPInstance.Treasure_Return_True();
                break;
            case 2:
                GOPInstance.Rebirth_Return_true();
                break;
            default:
                Debug.Log("Ads index error" + AdsIndex);
                break;
        }
    }


    public void AdsExternalCall(string msg)
    {
        Debug.Log("AdsExternalCall(" + msg + ")");

        // The message is parsed into key/value pairs. Indexing "code" or "msg" throws if the key
        // is missing. Only code 8 triggers a reward.
        Dictionary<string, string> m = AnySDKUtil.stringToDictionary(msg);

        int code = System.Convert.ToInt32(m["code"]);
        string message = m["msg"];

        switch(code)
        {
            case 0:
                print("广告接受成功回调");
                break;
            case 1:
                print("广告展示回调");
                break;
            case 2:
                print("广告消失回调");
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                AdsReturn();
                break;
            default:
                break;

        }

    }

    #region Characters
    public void Load()
    {
        string json = PlayerPrefs.GetString("Characters");

        Character = JsonUtility.FromJson<Characters>(json);

        // If deserialisation yields null there is no run; a loaded run gets CheckDay.
        if (Character == null)
            hasData = false;
        else
        {
            hasData = true;
            Character.CheckDay();
        }
    }

    public void Save()
    {
        if (Character != null)
        {
            // SaveQuantity runs on the run before it is serialised.
            Character.SaveQuantity();

            string json = JsonUtility.ToJson(Character);
            PlayerPrefs.SetString("Characters", json);
        }
    }

    public void Delete()
    {
        // Only the run key is removed; the Player profile is kept.
        PlayerPrefs.DeleteKey("Characters");
    }
    #endregion

    #region BGM
    public void changeMusic(int Index)
    {
        BGInstance.changeMusic(Index);
    }

    public void changeBG(int Index)
    {
        BGInstance.changeBG(Index);
    }

    public void playSound(int Index)
    {
        SEInstance.playSound(Index);
    }
    #endregion

    #region  Player
    public void SavePlayer()
    {
        string json = JsonUtility.ToJson(Player);
        PlayerPrefs.SetString("Player", json);
    }

    public void LoadPlayer()
    {
        string json = PlayerPrefs.GetString("Player");

        Player = JsonUtility.FromJson<Players>(json);

        // A missing profile is replaced by a new one with Reset; a loaded one gets Load.
        if (Player == null)
        {
            Player = new Players();
            Player.Reset();
        }
        else
            Player.Load();

        // Applying the volumes also saves the profile, so a first launch writes the new profile at
        // once.
        ChangeMusicVolume(Player.Music);
        ChangeSoundVolume(Player.Sound);
    }


    public void ChangeHonor(int change)
    {
        Player.Honor += change;
        SavePlayer();
    }

    public int GetHonor()
    {
        return Player.Honor;
    }



    /// <summary>
    /// The private getters below map list indexes 0 to 5 to the lists their names give.
    /// </summary>
    public bool[] BuildNewBoolArray(int ListIndex)
    {
        return Player.BuildNewBoolArray(ListIndex);
    }

    public void ChangeBehaviorList(int ListIndex, int BehaviorIndex, bool change)
    {
        // Sets one flag and then saves the profile.
        Player.ChangeBehaviorList(ListIndex, BehaviorIndex, change);
        SavePlayer();
    }

    private bool[] GetRaceList()
    {
        return BuildNewBoolArray(0);
    }

    private bool[] GetBadBehaviorList()
    {
        return BuildNewBoolArray(1);
    }

    private bool[] GetGoodBehaviorList()
    {
        return BuildNewBoolArray(2);
    }

    private bool[] GetBookRaceList()
    {
        return BuildNewBoolArray(3);
    }

    private bool[] GetBookEnemyList()
    {
        return BuildNewBoolArray(4);
    }

    private bool[] GetBookGameSceneList()
    {
        return BuildNewBoolArray(5);
    }





    public void ChangeMusicVolume(float change)
    {
        // The volume goes to the music AudioSource and into the profile, which is saved on every
        // call.
        BGInstance.AS.volume = change;

        Player.Music = change;
        SavePlayer();
    }

    public void ChangeSoundVolume(float change)
    {
        SEInstance.AS.volume = change;

        Player.Sound = change;
        SavePlayer();
    }
    #endregion

}
