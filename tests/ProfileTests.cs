/*
 * Exercises the profile features of the hosted game: buying traits in the honor shop, browsing the
 * book of unlocked races, enemies and scenes, setting and saving the two volumes, and keeping a
 * run and profile across a restart of the whole program. The first three tests drive the
 * in-process Host through Click and read state back from GameSystem and the Player entry in
 * PlayerPrefs. The last test launches the program twice as a child process through Play, and both
 * launches share this test's save file. Each test starts from the fresh save file and fixed random
 * seed that SceneTest's constructor sets.
 */
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ProfileTests : SceneTest
{
    [Fact]
    public void HonorShopShowsRowsOfThreeAndSellsTraits()
    {
        Host.Start();
        // 500 honor covers the 400-point trait bought below and leaves 100, which is too little
        // for the next purchase.
        GS.ChangeHonor(500);
        string screen = Click("HonorShop");
        // Page 5 of the controller must be the honor shop page, or this cast throws.
        var shop = (HonorShopPage)PageController.Instance.Pages[5];
        // The trait lists have 6, 11 and 15 entries (see StartTests), laid out three per row:
        // ceil(6/3) + ceil(11/3) + ceil(15/3) = 2 + 4 + 5 rows.
        Assert.Equal(2 + 4 + 5, shop.Content.Cast<Transform>().Count());
        Assert.All(shop.Content.Cast<Transform>(), row => Assert.InRange(row.Cast<Transform>().Count(), 1, 3));
        // Flat puts the name, the buy button state and the price text of one entry into a single
        // match, so the button being off is checked for that exact entry.
        Assert.Contains("BehaviorName: 赤血族 / [BehaviorBuy off] / BehaviorPriceText: 已拥有", Flat(screen));
        Assert.Contains("BehaviorName: 黄沙族 / [BehaviorBuy off] / BehaviorPriceText: 未拥有", Flat(screen));
        Assert.Contains("BehaviorName: 平凡 / [BehaviorBuy] / BehaviorPriceText: 400点", Flat(screen));

        // This buys the 400-point trait, and the purchase reaches the saved profile at once:
        // bad-trait index 10 is set and honor drops to 500 - 400 = 100.
        screen = Click("BehaviorBuy", 2);
        Assert.Contains("MessageText: 成功购买平凡", screen);
        Assert.Contains("HonorText: X100", screen);
        Assert.True(JsonUtility.FromJson<Players>(PlayerPrefs.GetString("Player")).BadBehaviorList[10]);
        Assert.Contains("BehaviorName: 平凡 / [BehaviorBuy off] / BehaviorPriceText: 已拥有", Flat(screen));

        // With 100 honor left, this purchase is refused and race trait 4 stays unowned.
        screen = Click("BehaviorBuy", 1);
        Assert.Contains("MessageText: 荣誉点不足 无法购买", screen);
        Assert.False(GS.Player.RaceBehaviorList[4]);

        // The sixth icon opens the info box for the race shown with BehaviorIcon5. RewardTests
        // grants race 5 when the boss is defeated.
        screen = Click("BehaviorIconBtn", 6);
        Assert.Contains("BehaviorName: 暗影族", screen);
        Assert.Contains("BehaviorGetMethod: 击倒魔王后获得", screen);
        Assert.Contains("BehaviorIcon <BehaviorIcon5>", screen);
        Assert.True(shop.BehaviorInfoBox.activeSelf);
        Click("BehaviorBack");
        Assert.False(shop.BehaviorInfoBox.activeSelf);
    }

    [Fact]
    public void BookShowsUnlockedEntriesAndTheirDetails()
    {
        Host.Start();
        // The first argument of ChangeBehaviorList picks the list, in the order of StartTests: 3
        // is the race book, 4 the enemy book and 5 the scene book.
        GS.ChangeBehaviorList(3, 0, true);
        foreach (int enemy in new[] { 4, 16, 17 }) GS.ChangeBehaviorList(4, enemy, true);
        GS.ChangeBehaviorList(5, 0, true);
        Click("Book");

        string screen = Click("CharactesBtn");
        // 11 of the 12 race entries stay unknown, because only entry 0 was unlocked.
        Assert.Equal(11, Regex.Matches(screen, "NameText: 未知").Count);
        Assert.Contains("NameText: 赤血族 (男)", screen);
        screen = Click("Btn");
        Assert.Contains("NameText: 赤血族 (男)", screen);
        Assert.Contains("GetConditionText: 一开始已经拥有", screen);
        Click("ItemBackBtn");
        Click("BackBtn");

        screen = Click("EnemyBtn");
        // 24 enemy entries minus the 3 unlocked leaves 21 unknown.
        Assert.Equal(21, Regex.Matches(screen, "NameText: 未知").Count);
        Assert.Contains("NameText: 小恶魔 (暗)", screen);
        Assert.Contains("NameText: 高手 (光)", screen);
        Assert.Contains("NameText: 高手 (暗)", screen);
        // This opens the details of the third listed enemy, which shows its name, its condition
        // line and an event image.
        screen = Click("Btn", 3);
        Assert.Contains("NameText: 高手 (暗) / GetConditionText:", Flat(screen));
        Assert.Contains("ImageIcon <EventImage18>", screen);
        Click("BackBtn");
        Click("BackBtn");

        screen = Click("GameSceneBtn");
        // 7 scenes minus the one unlocked leaves 6 unknown.
        Assert.Equal(6, Regex.Matches(screen, "NameText: 未知").Count);
        screen = Click("Btn");
        Assert.Contains("NameText: 废墟", screen);
        Assert.Contains("GetConditionText: 刚开始的场景", screen);
        Click("BackBtn");
        Click("BackBtn");
        Click("Back");
        Assert.Equal("StartPage", ActivePage);
    }

    [Fact]
    public void SettingSlidersSetAndSaveTheVolumes()
    {
        Host.Start();
        // Only music is changed, so sound keeps the fresh profile's 0.5.
        GS.ChangeMusicVolume(0.3f);
        string screen = Click("Setting");
        Assert.Contains("Music = 0.3", screen);
        Assert.Contains("Sound = 0.5", screen);

        // The host's set command moves a slider by name. The new volume is applied to the audio
        // source and written to the save straight away.
        Host.Command("set Music 0.8");
        screen = Host.Command("set Sound 0.2");
        Assert.Contains("music Music0 volume 0.8", screen);
        Assert.Contains("volume 0.2", screen);
        Players saved = JsonUtility.FromJson<Players>(PlayerPrefs.GetString("Player"));
        Assert.Equal(0.8f, saved.Music);
        Assert.Equal(0.2f, saved.Sound);

        // The effect source is stopped first, so isPlaying can only be true if the test button
        // started a sound.
        GS.SEInstance.AS.Stop();
        Click("TestSoundBtn");
        Assert.True(GS.SEInstance.AS.isPlaying);
    }

    [Fact]
    public void RunAndProfileSurviveARestartOfTheProgram()
    {
        // The first process creates a character, opens training and items, then backs out to the
        // start menu. Per the split in Play, element k is the screen after the k-th command and
        // element 0 is the opening screen.
        string[] first = Play("click Restart", "click Confirm", "click Training", "click Item", "click Back", "click Back");
        Assert.Contains("[Continue]", first[6]);
        Assert.Contains("Road: 进度: 0/100", first[3]);
        Assert.Contains("ItemQ: X", first[4]);
        string[] second = Play("click Book", "click GameSceneBtn", "click BackBtn", "click Back", "click Continue", "click Item");
        // The starting scene's book entry from the first process is still in the profile.
        Assert.Contains("NameText: 废墟", second[2]);
        string[] stats = { "Atk:", "Money:", "HP:", "MP:", "SP:", "Road:", "BehaviorList:" };
        // Every stat line after Continue must equal its line before quitting, in the same order.
        Assert.Equal(Lines(first[3], stats), Lines(second[5], stats));
        Assert.Equal(Lines(first[4], "ItemQ:"), Lines(second[6], "ItemQ:"));
        // Continuing must not replay the draw message that creating a character shows.
        Assert.DoesNotContain("恭喜你抽到", second[5]);
    }

    /// <summary>Runs the program on this test's save file; gives the screen after each command.</summary>
    string[] Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", typeof(Host).Assembly.Location)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // The child's PlayerPrefs go to this test's file, so both processes share one save and
        // Dispose deletes it.
        start.Environment["PLAYERPREFS_FILE"] = SaveFile;
        using Process program = Process.Start(start);
        // The trailing quit makes the child exit, so ReadToEnd returns instead of waiting.
        program.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        string output = program.StandardOutput.ReadToEnd();
        program.WaitForExit();
        // Splitting on the indented music lines gives one chunk per screen. The music lines
        // themselves are dropped.
        return Regex.Split(output, @"^  music .*\n", RegexOptions.Multiline);
    }

    static string[] Lines(string screen, params string[] prefixes)
    {
        // Keeps only the lines indented two spaces and starting with one of the prefixes, and
        // preserves their order.
        return screen.Split('\n').Where(line => prefixes.Any(p => line.StartsWith("  " + p))).ToArray();
    }
}
