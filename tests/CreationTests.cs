/*
 * Checks character creation on the page at index 3 of PageController. It checks that a drawn
 * character has the fixed race name and traits from the allowed lists, and that each reroll
 * replaces the character while only some rerolls show an interstitial ad. It checks that Confirm
 * opens PlayPage with that character saved and shown, and that profile lists come back as copies
 * and are saved when changed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreationTests : SceneTest
{
    /// <summary>
    /// The cast throws if the page at index 3 is not a SelectPage, so reordering PageController's
    /// pages breaks every test here.
    /// </summary>
    static SelectPage Select { get { return (SelectPage)PageController.Instance.Pages[3]; } }

    [Fact]
    public void CreationDrawsOwnedRaceAndTraitsAndConfirmStartsTheJourney()
    {
        Host.Start();
        string screen = Click("Restart");
        Characters drawn = Select.nowCharacter;
        Assert.Equal("赤血族", drawn.BehaviorName[0]);
        // Slot 1 must hold one of four traits, and slots 2 and 3 must each hold one of another
        // four traits, with the two differing.
        Assert.Contains(drawn.BehaviorName[1], new[] { "体质虚弱", "魔法白痴", "软弱无力", "懒惰" });
        Assert.Contains(drawn.BehaviorName[2], new[] { "药剂师", "卷轴师", "混沌", "富二代" });
        Assert.Contains(drawn.BehaviorName[3], new[] { "药剂师", "卷轴师", "混沌", "富二代" });
        Assert.NotEqual(drawn.BehaviorName[2], drawn.BehaviorName[3]);
        Assert.Contains("img <Race" + drawn.ImageIcon + ">", screen);
        foreach (string name in drawn.BehaviorName) Assert.Contains("BeText: " + name, screen);
        // Sex true is expected to print " (男)" and to mark book entry 0; false prints " (女)" and
        // marks entry 1.
        Assert.Contains("MessageText: 恭喜你抽到 赤血族" + (drawn.Sex ? " (男)" : " (女)") + " / 已收录進图鉴中", screen);
        Assert.True(GS.Player.BookRaceList[drawn.Sex ? 0 : 1]);

        // Across nine rerolls the ad must appear at least once and at most eight times. It is
        // detected in the text that Console returns for the click.
        int ads = 0;
        for (int i = 0; i < 9; i++)
        {
            if (Console(() => Click("ReRandom")).Contains("Ad shown: AD_TYPE_INTERSTITIAL")) ads++;
            Assert.NotSame(drawn, Select.nowCharacter);
            drawn = Select.nowCharacter;
        }
        Assert.InRange(ads, 1, 8);

        screen = Click("Confirm");
        Assert.Equal("PlayPage", ActivePage);
        Assert.Same(drawn, Hero);
        // The hero's hpMax must match the one read back from the JSON stored under the PlayerPrefs
        // key "Characters".
        Assert.Equal(drawn.hpMax, JsonUtility.FromJson<Characters>(PlayerPrefs.GetString("Characters")).hpMax);
        Assert.Contains("HP: HP " + drawn.hpMax + "/" + drawn.hpMax, screen);
        Assert.Contains("Atk: 武力:" + drawn.atk, screen);
        foreach (string name in drawn.BehaviorName) Assert.Contains("BehaviorList: " + name, screen);
        Assert.Contains("GameScene <GameBackground0>", screen);
        Assert.Contains("music Music3", screen);
    }

    [Fact]
    public void GoodTraitsDifferAndExclusionsHold()
    {
        Host.Start();
        // Only entry 0 of list 1 stays enabled and all 15 entries of list 2 are enabled. Across 30
        // draws, slot 1 must then always be 交易苦手, and 精明商人 must never appear in any slot.
        for (int i = 0; i < 11; i++) GS.ChangeBehaviorList(1, i, i == 0);
        for (int i = 0; i < 15; i++) GS.ChangeBehaviorList(2, i, true);
        Click("Restart");
        for (int i = 0; i < 30; i++)
        {
            string[] names = Select.nowCharacter.BehaviorName;
            Assert.Equal("交易苦手", names[1]);
            Assert.NotEqual(names[2], names[3]);
            Assert.DoesNotContain("精明商人", names);
            Click("ReRandom");
        }
    }

    [Fact]
    public void ProfileListsAreCopiedAndChangesAreSaved()
    {
        Host.Start();
        // Setting index 3 on the returned array must leave GS.Player.RaceBehaviorList[3] false,
        // which shows the array is a copy.
        bool[] copy = GS.BuildNewBoolArray(0);
        copy[3] = true;
        Assert.False(GS.Player.RaceBehaviorList[3]);
        GS.ChangeBehaviorList(4, 23, true);
        // The change must already be in the JSON stored under "Player", with no separate save call
        // in between.
        Assert.True(JsonUtility.FromJson<Players>(PlayerPrefs.GetString("Player")).BookEnemyList[23]);
    }
}
