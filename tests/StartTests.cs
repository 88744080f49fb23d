using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void LoadingPageGivesWayToStartPageWithAFreshProfile()
    {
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
        Assert.Equal(new[] { true, false, false, false, false, false }, saved.RaceBehaviorList);
        Assert.Equal(new[] { 1, 2, 3, 7 }, Owned(saved.GoodBehaviorList));
        Assert.Equal(12, saved.BookRaceList.Length);
        Assert.Equal(24, saved.BookEnemyList.Length);
        Assert.Equal(7, saved.BookGameSceneList.Length);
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

    static int[] Owned(bool[] list)
    {
        return Enumerable.Range(0, list.Length).Where(i => list[i]).ToArray();
    }
}
