/*
 * Checks what a run pays out: treasure draws, the extra-money ad, reviving or cashing out at game
 * over, and the boss fight that leads to clearance. Every test starts with NewRun and fixes the
 * random outcome by setting event weights through Meet or the play page's TreasureRange. Hero
 * fields are written directly before clicking to force cost, damage or death. Ad cooldowns are
 * read from TimeText and ended with the host's wait command.
 */
using System.Linq;
using Xunit;

public class RewardTests : SceneTest
{
    /// <summary>
    /// Page 7 must be the play page. It holds the treasure weights and the trait pool used below.
    /// </summary>
    static PlayPage Play { get { return (PlayPage)PageController.Instance.Pages[7]; } }

    [Fact]
    public void TreasureOpensAt600AndDrawsForMoneyHonourOrAnAd()
    {
        NewRun();
        Assert.Contains("[Treasure off]", Host.Screen());
        // One step from 599 lands on 600, the road where the treasure opens (RuleTests maps 600 to
        // stage 3).
        Hero.AddRoad = 1;
        Hero.Road = 599;
        Meet(0);
        Assert.Contains("[Treasure]", Click("GetMessageBox"));
        Hero.money = 1000;
        // 99 honor leaves the honor draw off, and one more point enables it; the draw below then
        // spends exactly 100.
        GS.ChangeHonor(99);
        string screen = Click("Treasure");
        Assert.Contains("[Treasure_Honor off]", screen);
        Assert.Contains("[Treasure_Money]", screen);
        Assert.Contains("[Treasure_Ads]", screen);
        Assert.Contains("music Music11", screen);
        GS.ChangeHonor(1);
        Click("TreasureBackBtn");
        Assert.Contains("[Treasure_Honor]", Click("Treasure"));

        // The weights {0,0,1} force the money outcome. The message amount equals the hero's whole
        // money afterwards, so the draw spent all 1000 and paid 100 to 999.
        Play.TreasureRange = new[] { 0, 0, 1 };
        screen = Click("Treasure_Money");
        Assert.InRange(Hero.money, 100, 999);
        Assert.Contains("MessageText: 你抽到了 $" + Hero.money, screen);
        Assert.Contains("[Treasure_Money off]", screen);
        Click("Button1");

        // The weights {0,1,0} force the item outcome: 10 to 20 items in total, paid with all 100
        // honor.
        Play.TreasureRange = new[] { 0, 1, 0 };
        int items = Hero.bag.Sum(item => item.Quantity);
        Assert.Contains("MessageText: 你抽到了 ", Click("Treasure_Honor"));
        Assert.Equal(0, GS.GetHonor());
        Assert.InRange(Hero.bag.Sum(item => item.Quantity) - items, 10, 20);
        Click("Button1");

        // The weights {1,0,0} force a trait, so the owned-trait count rises by exactly one. The ad
        // then cools down from just under five minutes.
        Play.TreasureRange = new[] { 1, 0, 0 };
        int traits = GS.Player.GoodBehaviorList.Count(b => b) + GS.Player.BadBehaviorList.Count(b => b);
        screen = Click("Treasure_Ads");
        Assert.Equal(traits + 1, GS.Player.GoodBehaviorList.Count(b => b) + GS.Player.BadBehaviorList.Count(b => b));
        Assert.Matches("TimeText: 4:5\\d", screen);
        Assert.Contains("[Treasure_Ads off]", screen);
        Click("Button1");
        // Waiting 300 seconds ends the cooldown and re-enables the ad button.
        Assert.Contains("[Treasure_Ads]", Host.Command("wait 300"));

        // Each pool entry reads as a list digit, one separator character, then an index, as in
        // "1:10". Owning every entry makes the trait draw give items instead.
        foreach (string trait in Play.TreasureBehaviorList) GS.ChangeBehaviorList(trait[0] - '0', int.Parse(trait.Substring(2)), true);
        items = Hero.bag.Sum(item => item.Quantity);
        Click("Treasure_Ads");
        Assert.InRange(Hero.bag.Sum(item => item.Quantity) - items, 10, 20);
    }

    [Fact]
    public void ExtraMoneyAdPaysMoneyPlusProgress()
    {
        NewRun();
        // With Road 50 the payout falls in 150 to 549, which is 100 to 499 shifted up by the road
        // value.
        Hero.Road = 50;
        int money = Hero.money;
        string screen = Click("Extra");
        Assert.InRange(Hero.money - money, 150, 549);
        Assert.Contains("MessageText: 你观看广告获得了$" + (Hero.money - money), screen);
        Assert.Contains("[Extra off]", screen);
        Assert.Matches("TimeText: 4:5\\d", screen);
        Assert.Contains("[Extra]", Host.Command("wait 300"));
    }

    [Fact]
    public void GameOverRevivesThroughAnAdOrPaysHonour()
    {
        NewRun();
        // Die ends on the game over page with 5 revives offered. Button1 revives at full hp, mp
        // and sp and leaves 4.
        string screen = Die();
        Assert.Equal("GameoverPage", ActivePage);
        Assert.Contains("MessageButtonText: 是(5)", screen);
        Assert.Contains("[Fighting]", Click("Button1"));
        Assert.Equal("PlayPage", ActivePage);
        Assert.Equal(4, Hero.RestartCount);
        Assert.Equal((Hero.hpMax, Hero.mpMax, Hero.spMax), (Hero.hp, Hero.mp, Hero.sp));

        Hero.Road = 150;
        Hero.money = 400;
        Hero.hp = 1;
        Click("Fighting");
        // Button2 cashes out instead: with Road 150 and money 400 the payout is 175 honor. The
        // saved run is erased, so Continue turns off.
        Assert.Contains("MessageText: 你已获得了 175点 荣誉点数", Click("Button2"));
        Assert.Equal(175, GS.GetHonor());
        Assert.Contains("[Continue off]", Click("Button1"));
        Assert.Equal("", UnityEngine.PlayerPrefs.GetString("Characters"));

        Click("Restart");
        Click("Confirm");
        // With no revives left, death pays honor directly, and the one button leads back to the
        // start page.
        Hero.RestartCount = 0;
        Assert.Contains("MessageText: 你已获得了 ", Die());
        Click("Button1");
        Assert.Equal("StartPage", ActivePage);
    }

    [Fact]
    public void BossFromItsOwnHpThenClearance()
    {
        NewRun();
        // Huge stats make sure the first encounter is won before the boss setup.
        Hero.hp = Hero.hpMax = 100000;
        Hero.atk = 100000;
        Meet(2);
        Click("Button1");
        Click("Fighting");

        Hero.money = 4000;
        // One step from 2999 reaches 3000 and meets the boss with 10000 hp. An attack of 500
        // removes exactly 500.
        Hero.Road = 2999;
        Click("Ahead");
        Assert.Equal(10000, PS.EnemyHp);
        Assert.Contains("music Music2", Click("Button1"));
        Hero.atk = 500;
        Click("Fighting");
        Assert.Equal(9500, PS.EnemyHp);
        Hero.atk = 100000;
        string screen = Click("Fighting");
        Assert.Equal("ClearancePage", ActivePage);
        Assert.Contains("MessageText: 你获得了 魔王 图鉴 / 你获得了 暗影族", screen);
        Assert.True(GS.Player.RaceBehaviorList[5] && GS.Player.BookEnemyList[23]);
        Click("GetMessageBox");
        // The clearance payout appears after 3 seconds: 8100 honor, and the saved run is erased.
        Assert.Contains("MessageText: 你已获得了 8100点 荣誉点数", Host.Command("wait 3"));
        Assert.Equal(8100, GS.GetHonor());
        Assert.Equal("", UnityEngine.PlayerPrefs.GetString("Characters"));
        Click("Button1");
        Assert.Equal("StartPage", ActivePage);

        Click("Restart");
        Click("Confirm");
        // A run saved at road 3000 opens the clearance page directly on Continue, with its own
        // background and music.
        Hero.Road = 3000;
        GS.Save();
        Click("Back");
        screen = Click("Continue");
        Assert.Equal("ClearancePage", ActivePage);
        Assert.Contains("BGIMG <BackgroundImage9>", screen);
        Assert.Contains("music Music10", screen);
    }

    /// <summary>Meets a monster with 1 HP and loses the fight.</summary>
    static string Die()
    {
        // The fight is joined first, then hp and atk drop to 1, so the next attack loses it.
        Meet(2);
        Click("Button1");
        Hero.hp = 1;
        Hero.atk = 1;
        return Click("Fighting");
    }
}
