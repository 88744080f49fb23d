/*
 * Tests the bag and the shop: using items, refusing a blue potion at full mana, selling, and
 * buttons that switch off at quantity zero. It also covers buying the first of today's shop items,
 * refusal without money, and how the Buy and Sell rates scale prices.
 */
using Xunit;

public class EconomyTests : SceneTest
{
    [Fact]
    public void BagUsesAndSellsItems()
    {
        NewRun();
        // Both rates are set to 1, so the prices shown here are the unscaled ones.
        Hero.PotionEffect = 1;
        Hero.Sell = 1;
        Hero.bag[0].Quantity = 2;
        Hero.bag[1].Quantity = 1;
        Hero.bag[2].Quantity = 1;
        Hero.hp = 50;
        Hero.mp = Hero.mpMax;
        int money = Hero.money;
        string screen = Click("Item");
        Assert.Contains("ItemName: 红药水 / ItemQ: X1 / ItemInfo: 使用后, 生命恢复100点 / [UseItem] / [SellItem] / SellText: 卖出 / 20", Flat(screen));
        Assert.Contains("ItemName: 食物 / ItemQ: X2 / ItemInfo: 每次休息会消耗1个, 不足时生命减少1/5 / [UseItem off]", Flat(screen));

        screen = Click("UseItem");
        Assert.Equal(Hero.hpMax, Hero.hp);
        Assert.Contains("MessageText: 使用红药水成功 回复100点生命", screen);
        Assert.Contains("ItemName: 红药水 / ItemQ: X0 / ItemInfo: 使用后, 生命恢复100点 / [UseItem off] / [SellItem off]", Flat(screen));

        Assert.Contains("MessageText: 魔法已满 无法使用蓝药水", Click("UseItem"));
        Assert.Equal(1, Hero.bag[2].Quantity);

        // Two food sales raise money by 8, so one food sells for 4.
        Click("SellItem");
        Click("SellItem");
        Assert.Equal(money + 8, Hero.money);
        Assert.Contains("ItemName: 食物 / ItemQ: X0 / ItemInfo: 每次休息会消耗1个, 不足时生命减少1/5 / [UseItem off] / [SellItem off]", Flat(Host.Screen()));

        Hero.AddItem("红药水");
        Assert.Equal(1, Hero.bag[1].Quantity);
        Hero.SellItem("红药水");
        Assert.Equal(0, Hero.bag[1].Quantity);
        // The running total is 8 for the two foods plus 20 for the red potion, whose SellText
        // shows 20.
        Assert.Equal(money + 28, Hero.money);
    }

    [Fact]
    public void ShopSellsTodaysFourItems()
    {
        NewRun();
        Hero.Buy = 1;
        Hero.money = 1000;
        string screen = Click("Shop");
        Item first = Hero.Shop[0];
        Assert.Contains("ItemName: " + first.Name + " / ItemInfo: " + first.Info + " / ItemPrice: 买入 $" + first.Price, Flat(screen));
        int quantity = first.Quantity;
        screen = Click("Buy");
        Assert.Equal(quantity + 1, first.Quantity);
        Assert.Equal(1000 - first.Price, Hero.money);
        Assert.Contains("Money: X" + Hero.money, screen);

        Hero.money = 0;
        // With money at 0, the purchase is refused and money stays 0.
        Assert.Contains("MessageText: 金钱不足", Click("Buy", 2));
        Assert.Equal(0, Hero.money);
    }

    [Fact]
    public void PricesFollowTheBuyAndSellRates()
    {
        NewRun();
        Hero.Buy = 0.85;
        Hero.Sell = 1.5;
        Hero.money = 0;
        Hero.bag[4].Quantity = 1;
        // At a Sell rate of 1.5 this item brings in 15, and the bag screen shows the same scaled
        // value.
        Hero.bag[4].Sell();
        Assert.Equal(15, Hero.money);
        Assert.Contains("SellText: 卖出 / 15", Flat(Click("Item")));
        Click("Back");

        Hero.money = 1000;
        Item first = Hero.Shop[0];
        // The shown price is the unrounded product while the charge is truncated. For example, a
        // price of 25 would show 21.25 and cost 21.
        Assert.Contains("ItemPrice: 买入 $" + first.Price * 0.85, Click("Shop"));
        Click("Buy");
        Assert.Equal(1000 - (int)(first.Price * 0.85), Hero.money);
    }
}
