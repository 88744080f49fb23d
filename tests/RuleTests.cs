/*
 * Checks the play system's run rules: how the road maps to a stage and its goal, which buttons are
 * enabled while walking or fighting, and how weighted draws depend on progress.
 */
using System.Linq;
using Xunit;

public class RuleTests : SceneTest
{
    [Fact]
    public void RoadIndexAndMaxAtTheThresholds()
    {
        NewRun();
        // Each tuple is a road, the expected stage index and the expected stage max. The edges
        // 99/100 and 599/600 switch stage, and 3000 gives (0, 0).
        foreach (var (road, index, max) in new[] { (0, 0, 100), (99, 0, 100), (100, 1, 300), (599, 2, 600), (600, 3, 1000),
            (2100, 6, 3000), (2999, 6, 3000), (3000, 0, 0) })
        {
            Hero.Road = road;
            Assert.Equal((index, max), (PS.GetRoadIndex(), PS.GetRoadMax()));
        }
    }

    [Fact]
    public void ButtonsFollowTheWalkingOrTheBattleLayout()
    {
        NewRun();
        Assert.Contains("[Ahead] / [Fighting off] / [Magic off] / [Item] / [Shop] / [Training] / [Rest] / [Back]", Flat(Host.Screen()));
        Meet(2);
        Assert.Contains("[Ahead off] / [Fighting] / [Magic] / [Item] / [Shop off] / [Training off] / [Rest off] / [Back off]", Flat(Click("Button1")));
    }

    [Fact]
    public void WeightedDrawsRespectProgressAndStayDistinct()
    {
        NewRun();
        Hero.sp = Hero.spMax = 100;
        Hero.AddRoad = 1;
        Hero.Road = 50;
        for (int i = 0; i < 10; i++)
        {
            // Events 4 and 5 get the weight 1000, event 0 gets 1 and the rest 0. Below road 100,
            // each step still just walks one step, so 4 and 5 are held back.
            for (int e = 0; e < 8; e++) PS.AheadEventList[e].Range = e == 4 || e == 5 ? 1000 : e == 0 ? 1 : 0;
            Click("Ahead");
            Assert.Equal(51 + i, Hero.Road);
        }
        // At road 100 the same weights draw event 4 or 5.
        Hero.Road = 100;
        PS.AheadEventList[0].Range = 1;
        Click("Ahead");
        Assert.Contains(PS.nowEvent, new Event[] { PS.AheadEventList[4], PS.AheadEventList[5] });
        PS.CleanEvent();

        foreach (int road in new[] { 0, 1500 })
        {
            Hero.Road = road;
            // Across 30 meetings, no enemy needs more road than the hero has. At 0 every condition
            // is 0; at 1500 some are above 0.
            int[] met = Enumerable.Range(0, 30).Select(i =>
            {
                Meet(2);
                PS.CleanEvent();
                return AheadEvent2.nowEnemyEvent.RoadCondition;
            }).ToArray();
            Assert.All(met, condition => Assert.InRange(condition, 0, road));
            Assert.Equal(road > 0, met.Any(condition => condition > 0));
        }

        for (int i = 0; i < 50; i++)
        {
            // Each restock must hold 4 items with distinct indexes, checked over 50 restocks.
            Hero.ChangeShop();
            Assert.Equal(4, Hero.Shop.Select(item => item.Index).Distinct().Count());
        }
    }
}
