/*
 * Defines the item base class and eight items. Reset writes each item's fixed name, info, price
 * and weight, empties its stack and looks up its sprite by Index, so Index must be set first and
 * must fall within ResourcesSystem's image list. Use returns true only from the two potions, right
 * after they decrement Quantity. The others return false, and Item4 hands off to UseWater. Sell
 * lives in the base and turns one unit into a fifth of the price, scaled by the character's Sell
 * factor.
 */
using UnityEngine;

public abstract class Item : MonoBehaviour
{
    public string Name; //道具名稱
    /// <summary>
    /// Index is also the slot used in ResourcesSystem.Instance.ItemImageList.
    /// </summary>
    public int Index; //道具 编号 //图片索引位置 有的道具可能没有图片
    public Sprite Image; //圖片
    public string Info; //介紹
    public int Quantity; //數量
    public int Price;
    public int Range; //遇到事件機率

    /// <summary>
    /// 使用道具 當有需要
    /// </summary>
    public abstract bool Use(Characters Character);

    /// <summary>
    /// 重置道具 當有需要
    /// </summary>
    public abstract void Reset();
   

    /// <summary>
    /// 賣掉道具
    /// </summary>
    public void Sell()
    {
        // With no units, the sale is refused with a message and no money changes hands.
        if (Quantity > 0)
        {
            // Price / 5 is integer division done before scaling. For example, price 50 gives 10
            // and Sell 1.5 makes 15, while price 20 gives 4.
            GameSystem.Instance.Character.ChangeMoney((int)(Price/5*GameSystem.Instance.Character.Sell));
            Quantity--; //賣掉道具數量-1
            PlaySystem.Instance.AddMessage(Name + "成功卖出", 6, 0.05f);
        }
        else
        {
            PlaySystem.Instance.AddMessage(Name + "数量不足", 4, 0.5f);
        }
    }

}

/// <summary>
/// 道具 食物
/// </summary>
public class Item1 : Item
{
    public Item1()
    { //构造函数
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 0;
        Name = "食物";
        Info = "每次休息会消耗1个, 不足时生命减少1/5";
        // Reads the image list with the Index set above, so these two lines must stay in this
        // order.
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 20;
        Range = 20;
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        // Returns false, so nothing is consumed here.
        return false;
    }
		
}
/// <summary>
/// 道具 暗魔法卷轴
/// </summary>
public class Item10 : Item
{
    public Item10()
    { //构造函数
    }


    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 9;
        Name = "暗魔法卷轴";
        Info = "消耗50点魔法, 直接击退光属性敌人";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 100;
        Range = 4;
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        return false;
    }
}
/// <summary>
/// 道具 红药水
/// </summary>
public class Item2 : Item
{
    public Item2()
    { //构造函数
    }


    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {


        Index = 1;
        Name = "红药水";
        Info = "使用后, 生命恢复100点";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 100;
        Range = 15;
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        if (Quantity > 0)
        {
            // The check is exact equality, so HP one point below max still spends a full potion.
            if (Character.hp == Character.hpMax)
            {
                PlaySystem.Instance.AddMessage("血量已满 无法使用" + Name, 4, 0.5f);
                return false;
            }
            //紅捤水能力增幅
            int temp = (int)(100.0 * Character.PotionEffect);
            Character.changeHP(temp);
            Quantity--;
            PlaySystem.Instance.AddMessage("使用" + Name + "成功 回复" + temp + "点生命", 3, 0.05f);
            return true;
        }
        else
        {
            PlaySystem.Instance.AddMessage(Name + "数量不足 无法使用", 4, 0.5f);
        }
        return false;
    }
}
/// <summary>
/// 道具 蓝药水
/// </summary>
public class Item3 : Item
{
    public Item3()
    { //构造函数
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 2;
        Name = "蓝药水";
        Info = "使用后, 魔法恢复50点";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 100;
        Range = 15;
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        if (Quantity > 0)
        {
            if (Character.mp == Character.mpMax)
            {
                PlaySystem.Instance.AddMessage("魔法已满 无法使用" + Name, 4, 0.5f);
                return false; //回傳false 不消耗道具
            }
            //藍捤水能力增幅
            int temp = (int)(50.0 * Character.PotionEffect);
            Character.changeMP(temp);
            Quantity--;
            PlaySystem.Instance.AddMessage("使用" + Name + "成功 回复" + temp + "点魔法", 3, 0.1f);
            return true;
        }
        else
        {
            PlaySystem.Instance.AddMessage(Name + "数量不足 无法使用", 4, 0.5f);
        }
       return false;
    }
}

/// <summary>
/// 道具 圣水
/// </summary>
public class Item4 : Item
{
    public Item4()
    { //构造函数
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 3;
        Name = "圣水";
        Info = "直接击退敌人 (魔王和高手除外)";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 200;
        Range = 2;
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        // Returns false whatever happens, so any consumption is up to UseWater.
        PlaySystem.Instance.UseWater();
        return false;
    }
}
/// <summary>
/// 道具 火魔法卷軸
/// </summary>
public class Item5 : Item
{
    public Item5()
    { //构造函数
    }


    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 4;
        Name = "火魔法卷轴";
        Info = "消耗25点魔法, 直接击退风属性敌人";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 50;
        Range = 10;
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        // Returns false, so the scroll is not consumed through this path.
        return false;
    }
}
/// <summary>
/// 道具 水魔法卷軸
/// </summary>
public class Item6 : Item
{
    public Item6()
    { //构造函数
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 5;
        Name = "水魔法卷轴";
        Info = "消耗25点魔法, 直接击退火属性敌人";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 50;
        Range = 10;
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        return false;
    }
}
/// <summary>
/// 道具 風魔法卷軸
/// </summary>
public class Item7 : Item
{
    public Item7()
    { //构造函数
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reset()
    {
        Index = 6;
        Name = "风魔法卷轴";
        Info = "消耗25点魔法, 直接击退土属性敌人";
        Image = ResourcesSystem.Instance.ItemImageList[Index];
        Quantity = 0;
        Price = 50;
        Range = 10;
    }
    /// <summary>
    /// 使用道具
    /// </summary>
    public override bool Use(Characters Character)
    {
        return false;
    }
}
