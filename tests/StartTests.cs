/*
 * Checks start-up and the start menu: the loading page handing over to the start page, the default
 * profile saved on first launch, navigation to each menu page and back, confirming a restart over
 * a saved run, and a scene reload that keeps the save.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void LoadingPageGivesWayToStartPageWithAFreshProfile()
    {
        // The scene is loaded by hand, not through Host.Start, so its timing can be watched: still
        // loading at 0.5 seconds, the start page by 1.5.
        Engine.RegisterScene(0, GameScene.Build);
        SceneManager.LoadScene(0);
        Engine.Run(0.5f);
        Assert.Equal("LoadingPage", ActivePage);
        Engine.Run(1);
        Assert.Equal("StartPage", ActivePage);
        Assert.Contains("[Continue off]", Host.Screen());

        Players saved = JsonUtility.FromJson<Players>(PlayerPrefs.GetString("Player"));
        Assert.Equal(0, saved.Honor);
        Assert.Equal(0.5f, saved.Music);
        Assert.Equal(0.5f, saved.Sound);
        // A fresh profile owns race 0, four bad traits and four good traits, and no book enemies.
        Assert.Equal(new[] { 0 }, Owned(saved.RaceBehaviorList));
        Assert.Equal(new[] { 2, 3, 4, 5 }, Owned(saved.BadBehaviorList));
        Assert.Equal(new[] { 1, 2, 3, 7 }, Owned(saved.GoodBehaviorList));
        // The lengths of the six saved lists, in the order that ChangeBehaviorList numbers them.
        Assert.Equal(new[] { 6, 11, 15, 12, 24, 7 }, new[] { saved.RaceBehaviorList, saved.BadBehaviorList, saved.GoodBehaviorList,
            saved.BookRaceList, saved.BookEnemyList, saved.BookGameSceneList }.Select(list => list.Length));
        Assert.Empty(Owned(saved.BookEnemyList));
    }

    [Fact]
    public void EachStartMenuButtonOpensItsPageAndBackReturns()
    {
        Host.Start();
        foreach (var (button, page) in new[] { ("Book", "BookPage"), ("HonorShop", "HonorShopPage"), ("Member", "MemberPage"), ("Setting", "SettingPage") })
        {
            Click(button);
            Assert.Equal(page, ActivePage);
            Click("Back");
            Assert.Equal("StartPage", ActivePage);
        }
        Click("Restart");
        Assert.Equal("SelectPage", ActivePage);
    }

    [Fact]
    public void RestartWithASavedRunAsksFirst()
    {
        NewRun();
        // Leaving the play page keeps the run saved, so Continue is on.
        Assert.Contains("[Continue]", Click("Back"));
        Click("Restart");
        Assert.Equal("RestartPage", ActivePage);
        Click("No");
        Assert.Equal("StartPage", ActivePage);
        // Answering No keeps the saved run; Yes below erases it and opens character selection.
        Assert.NotEqual("", PlayerPrefs.GetString("Characters"));

        Click("Restart");
        Click("Yes");
        Assert.Equal("SelectPage", ActivePage);
        Assert.Equal("", PlayerPrefs.GetString("Characters"));
    }

    [Fact]
    public void MemberPageOpensTheDeveloperLink()
    {
        Host.Start();
        Click("Member");
        // Console captures standard output, where the link button's OpenURL call is printed.
        Assert.Contains("OpenURL https://studio.example/developer", Console(() => Click("taptapURL")));
        Click("Back");
        Assert.Equal("StartPage", ActivePage);
    }

    [Fact]
    public void ChangeSceneReloadsFreshObjectsAndKeepsTheSave()
    {
        NewRun();
        GS.ChangeHonor(40);
        GameSystem old = GS;
        SceneController.changeScene(0);
        Engine.Run(1.5f);
        // Unity's overloaded == reports the destroyed old instance as null after the reload.
        Assert.True(old == null);
        Assert.NotSame(old, GS);
        Assert.Equal("StartPage", ActivePage);
        Assert.Equal(40, GS.GetHonor());
        Assert.Contains("[Continue]", Host.Screen());
        Click("Continue");
        Assert.Equal("PlayPage", ActivePage);
    }

    static int[] Owned(bool[] list)
    {
        // Gives the indexes of the true entries in ascending order.
        return Enumerable.Range(0, list.Length).Where(i => list[i]).ToArray();
    }
}
