/*
 * Drives the journey through Meet and Click: moving ahead, each numbered ahead event with its two
 * buttons, stage thresholds, battles with fighting, magic scrolls and holy water, training and
 * resting. Each test begins with NewRun and then sets hero or enemy fields directly to force a
 * case. For example, a huge atk wins in one click and sp 0 blocks moving. Tests with random
 * outcomes loop until every branch has been seen.
 */
using System.Linq;
using Xunit;

public class JourneyTests : SceneTest
{
    [Fact]
    public void AheadCostsOneApAndEachEventFinishes()
    {
        NewRun();
        // With AddRoad 1, every step is expected to add 1 to Road and cost 1 sp: 20 becomes 19
        // here.
        Hero.AddRoad = 1;
        Hero.sp = Hero.spMax = 20;
        Meet(0);
        Assert.Equal(1, Hero.Road);
        Assert.Equal(19, Hero.sp);

        Assert.Contains("MessageText: 你发现宝箱, 你选择.....", Meet(1));
        // Button2 leaves the chest unopened, but the step still counts: Road is now 2.
        Click("Button2");
        Assert.Equal(2, Hero.Road);

        string screen = Meet(2);
        Assert.Contains("MessageText: 你发现" + ((EnemyEvent)PS.nowEvent).EnemyName, screen);
        Assert.Contains("[Fighting]", Click("Button1"));
        // This atk is large enough that one Fighting click is expected to win and disable the
        // Fighting button.
        Hero.atk = 100000;
        screen = Click("Fighting");
        Assert.Contains("MessageText: 胜利! 你获得金钱 $", screen);
        Assert.Contains("[Fighting off]", screen);
        Assert.Equal(3, Hero.Road);

        Hero.hp = 10;
        Assert.Contains("MessageText: 你遇到精灵", Meet(3));
        Assert.Contains("MessageText: 生命已回满", Click("Button1"));
        Assert.Equal(Hero.hpMax, Hero.hp);

        // From Road 100, the robber, master, traveller and money events each add one step, which
        // gives the 104 asserted after the money pile.
        Hero.Road = 100;
        Hero.money = 100;
        Assert.Contains("MessageText: 你遇到强盗", Meet(4));
        // Button2 pays the robber $30, so money goes from 100 to 70.
        Assert.Contains("MessageText: 交出 $30 成功离开", Click("Button2"));
        Assert.Equal(70, Hero.money);
        Click("Button1");
        Click("GetMessageBox");

        Assert.Contains("MessageText: 你遇到高手", Meet(5));
        Click("Button1");
        screen = Click("Fighting");
        // Training success must be followed by one to three " / "-separated parts before the line
        // ends.
        Assert.Matches("MessageText: 特训成功( / [^/]+){1,3}\n", screen);
        Click("Button1");

        Assert.Contains("MessageText: 你遇到旅行者", Meet(6));
        Assert.Contains("MessageText: 表示友好成功 获得", Click("Button1"));
        Click("Button1");

        int money = Hero.money;
        screen = Meet(7);
        Assert.Contains("MessageText: 发现一堆金钱 $" + (Hero.money - money), screen);
        // The found sum must be between 100 and 500, and the message must show exactly the amount
        // added.
        Assert.InRange(Hero.money - money, 100, 500);
        Click("Button1");
        Assert.Equal(104, Hero.Road);

        // With sp at 0, Ahead is refused and Road stays at 104.
        Hero.sp = 0;
        Assert.Contains("MessageText: 行动力不足", Click("Ahead"));
        Assert.Equal(104, Hero.Road);
    }

    [Fact]
    public void AheadEventBranches()
    {
        NewRun();
        Hero.atk = 100000;
        bool item = false, monster = false;
        // Opening a chest either gives an item or a monster. Both outcomes must occur, and the
        // monster must be AheadEventList[1], which is recorded as book enemy 22.
        while (!item || !monster)
        {
            Meet(1);
            string screen = Click("Button1");
            if (screen.Contains("打开宝箱 你获得")) { item = true; Click("Button1"); }
            else { monster = true; Assert.Same(PS.AheadEventList[1], PS.nowEnemy); Click("Fighting"); }
        }
        Assert.True(GS.Player.BookEnemyList[22]);

        bool fled = false, caught = false;
        while (!fled || !caught)
        {
            Meet(2);
            string screen = Click("Button2");
            // A successful escape clears nowEvent, while a failed one forces a fight.
            if (screen.Contains("逃跑成功")) { fled = true; Assert.Null(PS.nowEvent); }
            else { caught = true; Assert.Contains("逃跑失敗 战斗吧", screen); Click("Fighting"); }
        }

        // Button2 at the fairy must refill mp to mpMax, where Button1 refilled hp.
        Hero.mp = 0;
        Meet(3);
        Click("Button2");
        Assert.Equal(Hero.mpMax, Hero.mp);

        Hero.Road = 100;
        Hero.money = 10;
        // With only $10, refusing the robber leads to a fight and no money is taken; that fight
        // records book enemy 15.
        Meet(4);
        Assert.Contains("[Fighting]", Click("Button2"));
        Assert.Equal(10, Hero.money);
        Click("Fighting");
        Assert.True(GS.Player.BookEnemyList[15]);

        Meet(6);
        Assert.Contains("[Fighting]", Click("Button2"));
        Click("Fighting");
        // Fighting the traveller must record at least one of book enemies 18 to 21.
        Assert.Contains(Enumerable.Range(18, 4), i => GS.Player.BookEnemyList[i]);
    }

    [Fact]
    public void StageThresholdsRecordScenesRacesAndTreasure()
    {
        NewRun();
        Hero.AddRoad = 1;
        Hero.sp = Hero.spMax = 20;
        // Each pair gives the Road at which a stage begins and the message for reaching it.
        // Starting one short, a single step crosses the threshold and marks that scene's book
        // entry.
        foreach (var (road, message) in new[] { (100, "森林 图鉴 / 你获得了 风林族"), (300, "毒沼 图鉴"), (600, "沙漠 图鉴 / 你获得了 黄沙族 / 你已成功开启秘宝"),
            (1000, "雪原 图鉴 / 你获得了 水晶族"), (1500, "魔王城入口 图鉴"), (2100, "魔王宫殿 图鉴") })
        {
            Hero.Road = road - 1;
            Assert.Contains("MessageText: 你获得了 " + message + "\n", Meet(0));
            Assert.True(GS.Player.BookGameSceneList[PS.GetRoadIndex()]);
            Click("GetMessageBox");
        }
        // Only the races unlocked at 100, 600 and 1000, plus entry 0, end up enabled.
        Assert.Equal(new[] { true, true, true, true, false, false }, GS.Player.RaceBehaviorList);
        Assert.True(Hero.CanTransure);

        // One step from 2999 reaches 3000, where the demon king, EnemyList[9], is met.
        Hero.Road = 2999;
        Assert.Contains("MessageText: 你發現了魔王 戰鬥吧", Click("Ahead"));
        Assert.Same(PS.EnemyList[9], PS.nowEnemy);
    }

    [Fact]
    public void BattleFightMagicHolyWaterAndDefeat()
    {
        NewRun();
        for (int i = 1; i < PS.EnemyList.Length; i++) PS.EnemyList[i].Range = 0;
        Meet(2);
        Click("Button1");
        Hero.atk = 10;
        int hp = Hero.hp;
        string screen = Click("Fighting");
        // Enemy hp must be 100 after one hit of atk 10, and the hero must lose between 1 and 3 hp.
        Assert.Equal(100, PS.EnemyHp);
        Assert.Contains("ATKText: -10", screen);
        Assert.InRange(hp - Hero.hp, 1, 3);

        int attribute = PS.nowEnemy.Attribute;
        // The scroll that magic uses is the bag slot that ItemAttribute maps from the enemy's
        // Attribute.
        Item scroll = Hero.bag[PS.ItemAttribute[attribute]];
        scroll.Quantity = 0;
        Assert.Contains("MessageText: " + scroll.Name + "数量不足 无法攻击", Click("Magic"));
        scroll.Quantity = 1;
        // Magic needs both a scroll and 25 mp: 24 is refused, while 25 wins, leaving 0 mp and 0
        // scrolls.
        Hero.mp = 24;
        Assert.Contains("MessageText: 魔法不足 无法使用", Click("Magic"));
        Hero.mp = 25;
        screen = Click("Magic");
        Assert.Contains("MessageText: 胜利! 你获得金钱 $", screen);
        Assert.Equal(0, Hero.mp);
        Assert.Equal(0, scroll.Quantity);
        Assert.True(GS.Player.BookEnemyList[attribute]);
        Assert.Contains("[Ahead]", screen);

        Meet(2);
        attribute = PS.nowEnemy.Attribute;
        PS.EnemyList[0].Range = 0;
        PS.EnemyList[1].Range = 1;
        Click("Button1");
        Click("Item");
        Click("Back");
        // With both potions emptied and one holy water added, using it must win the fight and
        // return to PlayPage. It records only this enemy's book entry, not entry 4, and the reward
        // is at most 54 times GetMoney.
        Hero.bag[1].Quantity = Hero.bag[2].Quantity = 0;
        Hero.bag[3].Quantity = 1;
        Click("Item");
        int money = Hero.money;
        screen = Click("UseItem");
        Assert.Equal("PlayPage", ActivePage);
        Assert.Contains("MessageText: 胜利! 你获得金钱 $", screen);
        Assert.Equal(0, Hero.bag[3].Quantity);
        Assert.True(GS.Player.BookEnemyList[attribute]);
        Assert.False(GS.Player.BookEnemyList[4]);
        Assert.InRange(Hero.money - money, 1, (int)(54 * Hero.GetMoney));

        Meet(2);
        Click("Button1");
        // With 1 hp and 1 atk the hero loses, which opens GameoverPage.
        Hero.hp = 1;
        Hero.atk = 1;
        Click("Fighting");
        Assert.Equal("GameoverPage", ActivePage);
    }

    [Fact]
    public void MagicAndHolyWaterRefuseTheBossAndTheMaster()
    {
        NewRun();
        Hero.Road = 2999;
        Click("Ahead");
        Click("Button1");
        Assert.Contains("MessageText: 该对象 无法对其使用 魔法卷轴攻击", Click("Magic"));
        Hero.bag[3].Quantity = 1;
        // Splitting at the holy water name makes the check look at the text after that entry, not
        // at earlier items.
        Assert.Contains("[UseItem off]", Click("Item").Split("ItemName: 圣水")[1]);
        Click("Back");

        Hero.Road = 100;
        // The open boss event is cleared before the master event is met.
        PS.CleanEvent();
        Meet(5);
        Click("Button1");
        Assert.Contains("[UseItem off]", Click("Item").Split("ItemName: 圣水")[1]);
    }

    [Fact]
    public void TrainingCostsMoneyAndApAndRaisesAStat()
    {
        NewRun();
        Hero.money = 100;
        Hero.Training = 1;
        int stats = Hero.hpMax + Hero.mpMax + Hero.spMax + Hero.atk, sp = Hero.sp;
        // With Training 1 and $100, the first session costs $10 and 1 sp, counts once and raises
        // the four stats by 1 to 10 in total.
        Assert.Contains("MessageText: 特训成功", Click("Training"));
        Assert.Equal(90, Hero.money);
        Assert.Equal(1, Hero.TrainingCount);
        Assert.InRange(Hero.hpMax + Hero.mpMax + Hero.spMax + Hero.atk - stats, 1, 10);
        Assert.Equal(sp - 1, Hero.sp);

        Hero.money = 10;
        // The second session is quoted at $11, so $10 is refused.
        Assert.Contains("MessageText: 行动力或金钱不足 /  本次特训需 1点行动力 和 $11", Click("Training"));
        Hero.money = 100;
        Hero.sp = 0;
        // With no sp, training is refused and no money is taken.
        Click("Training");
        Assert.Equal(100, Hero.money);
    }

    [Fact]
    public void RestUsesFoodOrAsksAndCostsAFifthOfMaxHp()
    {
        NewRun();
        Hero.Food = 1;
        Hero.bag[0].Quantity = 3;
        Hero.sp = 1;
        // Resting with food uses one food and refills sp, and resting at full sp is refused.
        Click("Rest");
        Assert.Equal(Hero.spMax, Hero.sp);
        Assert.Equal(2, Hero.bag[0].Quantity);
        Assert.Contains("MessageText: 行动力已满 不需要休息", Click("Rest"));

        Hero.bag[0].Quantity = 0;
        Hero.sp = 1;
        // Without food the game asks first and Ahead is switched off. Button2 cancels and leaves
        // sp at 1.
        string screen = Click("Rest");
        Assert.Contains("MessageText: 食物不足 是否继续休息?", screen);
        Assert.Contains("[Ahead off]", screen);
        Assert.Contains("[Ahead]", Click("Button2"));
        Assert.Equal(1, Hero.sp);

        Hero.hpMax = 123;
        Hero.hp = 100;
        Click("Rest");
        Click("Button1");
        // Resting without food costs a fifth of hpMax, truncated: 123 / 5 = 24.6, so 24, and 100 -
        // 24 = 76.
        Assert.Equal(76, Hero.hp);
        Assert.Equal(Hero.spMax, Hero.sp);

        Hero.hp = 24;
        Hero.sp = 1;
        Hero.RestartCount = 0;
        Hero.money = 400;
        // With hp 24 the same cost of 24 leaves 0 hp, so the run ends. With RestartCount 0 and
        // $400, the game grants 10 honor.
        Click("Rest");
        Assert.Contains("MessageText: 你已获得了 10点 荣誉点数", Click("Button1"));
        Assert.Equal("GameoverPage", ActivePage);
        Assert.Equal(10, GS.GetHonor());
    }
}
